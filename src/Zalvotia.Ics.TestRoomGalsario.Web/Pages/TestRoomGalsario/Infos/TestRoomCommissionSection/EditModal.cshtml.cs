/*
 * Backs the modal that edits one commission section. GET loads the section named by Id through the
 * application service and maps the DTO into ViewModel. POST maps the posted ViewModel to the
 * update DTO and passes it with the same Id, returning an empty 204 response.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection;

public class EditModalModel : TestRoomGalsarioPageModel
{
    /// <summary>
    /// SupportsGet lets the GET handler read Id from the request. The hidden-input hint keeps Id in
    /// the rendered form so the POST carries it back.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditTestRoomCommissionSectionViewModel ViewModel { get; set; }

    private readonly ITestRoomCommissionSectionAppService _service;

    public EditModalModel(ITestRoomCommissionSectionAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<TestRoomCommissionSectionDto, EditTestRoomCommissionSectionViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditTestRoomCommissionSectionViewModel, UpdateTestRoomCommissionSectionDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
