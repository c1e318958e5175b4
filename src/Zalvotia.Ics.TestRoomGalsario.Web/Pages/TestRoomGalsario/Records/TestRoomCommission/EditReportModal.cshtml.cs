/*
 * Lets a user edit the report fields of one commission record and optionally replace its report
 * file. GET loads the record by Id and maps it into ViewModel. POST copies the report fields into
 * an update DTO and, when a non-empty file is uploaded, stores it first. Both services are
 * resolved from LazyServiceProvider each time they are read.
 */
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission
{
    public class EditReportModalModel : TestRoomGalsarioPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditTestRoomCommissionViewModel ViewModel { get; set; }

        [Display(Name = "TestRoomCommissionUploadFile")]
        [DataType(DataType.Upload)]
        [BindProperty]
        public IFormFile UploadFile { get; set; }

        private ITestRoomCommissionAppService _service => LazyServiceProvider.GetRequiredService<ITestRoomCommissionAppService>();
        private ITestRoomGalsarioFileAppService FileService => LazyServiceProvider.GetRequiredService<ITestRoomGalsarioFileAppService>();

        public virtual async Task OnGetAsync()
        {
            // Id arrives from the query or route because its binding allows GET.
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<TestRoomCommissionDto, EditTestRoomCommissionViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Without a new upload, the ReportFilePath and ReportFileName posted with ViewModel
            // are passed through unchanged, so the form must round-trip them.
            var inputDto = new UpdateReportTestRoomCommissionDto
            {
                SubmissionSign = ViewModel.SubmissionSign,
                TestDate = ViewModel.TestDate,
                IssuanceDate = ViewModel.IssuanceDate,
                TestConclusion = ViewModel.TestConclusion,
                TestEquipment = ViewModel.TestEquipment,
                ReportFilePath = ViewModel.ReportFilePath,
                ReportFileName = ViewModel.ReportFileName
            };
            if (UploadFile != null && !string.IsNullOrEmpty(UploadFile.FileName))
            {
                var bytes = await UploadFile.GetAllBytesAsync();
                if (bytes != null && bytes.Length > 0)
                {
                    var uploadName = UploadFile.FileName.Replace('\\', '/');
                    // For "C:\docs\report.v2.pdf" this becomes "C:/docs/report.v2.pdf", then
                    // "report.v2.pdf", then "pdf"; a name with no dot, such as "report", yields
                    // "report" itself.
                    var extension = uploadName.Substring(uploadName.LastIndexOf('/') + 1).Split('.').Last();
                    // The stored name is built from the record Id, so "pdf" gives
                    // "report_{Id}.pdf", while the user's own file name is kept separately.
                    inputDto.ReportFilePath = $"report_{Id}.{extension}";
                    inputDto.ReportFileName = UploadFile.FileName;
                    // The file is saved before the record is updated, so if saving throws, the
                    // record keeps its previous report fields.
                    await FileService.SaveAsync(inputDto.ReportFilePath, bytes);
                }
            }
            await _service.UpdateReportAsync(Id, inputDto);
            // An empty 204 reply lets the modal close without rendering a page.
            return NoContent();
        }
    }
}
