/*
 * Backs the modal that creates a commission section. On POST, the bound form model is mapped to
 * the create DTO and passed to the application service. The handler then returns an empty 204
 * response rather than a rendered page.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection;

public class CreateModalModel : TestRoomGalsarioPageModel
{
    /// <summary>
    /// Bound from the posted form only; BindProperty does not fill it on GET requests.
    /// </summary>
    [BindProperty]
    public CreateTestRoomCommissionSectionViewModel ViewModel { get; set; }

    private readonly ITestRoomCommissionSectionAppService _service;

    public CreateModalModel(ITestRoomCommissionSectionAppService service)
    {
        _service = service;
    }
    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateTestRoomCommissionSectionViewModel, CreateTestRoomCommissionSectionDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
