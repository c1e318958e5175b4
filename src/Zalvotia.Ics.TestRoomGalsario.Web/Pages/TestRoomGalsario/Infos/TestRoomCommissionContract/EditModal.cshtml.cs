/*
 * Backs the modal that edits one commission contract. GET loads the contract named by Id through
 * the application service and maps it into ViewModel for the form. POST maps the posted ViewModel
 * to the update DTO and sends it with that same Id, returning an empty 204 response.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract;

public class EditModalModel : TestRoomGalsarioPageModel
{
    /// <summary>
    /// SupportsGet lets the GET handler receive Id from the request. The hidden-input hint keeps Id
    /// in the form, so the POST sends it back for the update.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditTestRoomCommissionContractViewModel ViewModel { get; set; }

    private readonly ITestRoomCommissionContractAppService _service;

    public EditModalModel(ITestRoomCommissionContractAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<TestRoomCommissionContractDto, EditTestRoomCommissionContractViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditTestRoomCommissionContractViewModel, UpdateTestRoomCommissionContractDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
