/*
 * Edits one commission test item in a modal. GET reads the item by Id and maps it into ViewModel.
 * POST maps the posted ViewModel to an update DTO and saves it under the same Id, replying 204. Id
 * is bound on both GET and POST and rendered as a hidden input, so the form carries it back.
 */
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem
{
    public class EditModalModel : TestRoomGalsarioPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditTestRoomCommissionTestItemViewModel ViewModel { get; set; }

        private readonly ITestRoomCommissionTestItemAppService _service;

        public EditModalModel(ITestRoomCommissionTestItemAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<TestRoomCommissionTestItemDto, EditTestRoomCommissionTestItemViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditTestRoomCommissionTestItemViewModel, UpdateTestRoomCommissionTestItemDto>(ViewModel);
            // The update targets the bound Id, not any id inside the mapped DTO.
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
