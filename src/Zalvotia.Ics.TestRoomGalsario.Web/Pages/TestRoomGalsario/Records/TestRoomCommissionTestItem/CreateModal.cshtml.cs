/*
 * Creates a commission test item from a modal form. POST maps the bound view model to a create DTO
 * through ObjectMapper, then calls the injected service and replies 204 so the modal can close.
 * With no GET handler, ViewModel stays null while the form first renders.
 */
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem
{
    /// <summary>
    /// The service comes in through constructor injection, so it is fixed for the page's lifetime.
    /// </summary>
    public class CreateModalModel : TestRoomGalsarioPageModel
    {
        [BindProperty]
        public CreateTestRoomCommissionTestItemViewModel ViewModel { get; set; }

        private readonly ITestRoomCommissionTestItemAppService _service;

        public CreateModalModel(ITestRoomCommissionTestItemAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateTestRoomCommissionTestItemViewModel, CreateTestRoomCommissionTestItemDto>(ViewModel);
            await _service.CreateAsync(dto);
            return NoContent();
        }
    }
}
