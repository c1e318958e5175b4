/*
 * Backs the modal that creates a commission contract. On POST, the bound form model is mapped to
 * the create DTO and handed to the application service. The handler then returns an empty 204
 * response instead of rendering a page.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract;

public class CreateModalModel : TestRoomGalsarioPageModel
{
    /// <summary>
    /// Filled from the posted form only, because BindProperty leaves it unbound on GET requests.
    /// </summary>
    [BindProperty]
    public CreateTestRoomCommissionContractViewModel ViewModel { get; set; }

    private readonly ITestRoomCommissionContractAppService _service;

    public CreateModalModel(ITestRoomCommissionContractAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateTestRoomCommissionContractViewModel, CreateTestRoomCommissionContractDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
