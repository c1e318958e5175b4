/*
 * Razor Pages handler for a create modal. The posted form binds into ViewModel, which ObjectMapper
 * turns into the shared create/update DTO. The application service then creates the record from
 * that DTO.
 */
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo
{
    public class CreateModalModel : TestRoomGalsarioPageModel
    {
        [BindProperty]
        public CreateEditTestRoomCommissionSampleInfoViewModel ViewModel { get; set; }


        private readonly ITestRoomCommissionSampleInfoAppService _service;

        public CreateModalModel(ITestRoomCommissionSampleInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createInput = ObjectMapper.Map<CreateEditTestRoomCommissionSampleInfoViewModel, CreateUpdateTestRoomCommissionSampleInfoDto>(ViewModel);
            // If CreateAsync throws, NoContent is never reached and the exception leaves the
            // handler.
            await _service.CreateAsync(createInput);
            // A successful create answers 204 with an empty body, so no page is rendered back into
            // the modal.
            return NoContent();
        }
    }
}
