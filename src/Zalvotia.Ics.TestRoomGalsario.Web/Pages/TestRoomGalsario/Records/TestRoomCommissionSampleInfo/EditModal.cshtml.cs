/*
 * Razor Pages handlers for an edit modal keyed by Id. The GET handler loads the record through the
 * service and maps its DTO into ViewModel, so the form opens pre-filled. The POST handler maps the
 * bound ViewModel back to the create/update DTO and updates the record with that same Id,
 * answering 204 with no body.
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
    public class EditModalModel : TestRoomGalsarioPageModel
    {
        /// <summary>
        /// SupportsGet lets Id bind from the request on GET, and HiddenInput renders it into the
        /// form, so the later POST binds the same Id it loaded.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        [HiddenInput]
        public Guid Id { get; set; }


        [BindProperty]
        public CreateEditTestRoomCommissionSampleInfoViewModel ViewModel { get; set; }

        private readonly ITestRoomCommissionSampleInfoAppService _service;

        public EditModalModel(ITestRoomCommissionSampleInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<TestRoomCommissionSampleInfoDto, CreateEditTestRoomCommissionSampleInfoViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var updateInput = ObjectMapper.Map<CreateEditTestRoomCommissionSampleInfoViewModel, CreateUpdateTestRoomCommissionSampleInfoDto>(ViewModel);
            // Id comes from binding, not from ViewModel, so the record updated is the one named by
            // the posted hidden field.
            await _service.UpdateAsync(Id, updateInput);
            return NoContent();
        }
    }
}
