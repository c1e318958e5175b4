/*
 * Edits one commission record in a pop-up form, addressed by Id. GET loads the record and maps it
 * into the view model. POST numbers the sample rows in posted order and, for an ActiveArbitration
 * commission, copies the first sample's details onto every later row. It then maps the form into
 * the update DTO, stores an uploaded file under a name built from the record Id, sends the update
 * and answers 204 No Content.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem.ViewModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission;

public class EditModalModel : TestRoomGalsarioPageModel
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

    /// <summary>
    /// Both services are resolved through LazyServiceProvider when the property is read, so the
    /// page needs no constructor.
    /// </summary>
    ITestRoomCommissionAppService Service => LazyServiceProvider.GetRequiredService<ITestRoomCommissionAppService>();
    ITestRoomGalsarioFileAppService FileService => LazyServiceProvider.GetRequiredService<ITestRoomGalsarioFileAppService>();
    public virtual async Task OnGetAsync()
    {
        var dto = await Service.GetAsync(this.Id);
        ViewModel = ObjectMapper.Map<TestRoomCommissionDto, EditTestRoomCommissionViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {

        Logger.LogInformation("EditTestRoomCommissionViewModel.OnPostAsync:{0}", this.Id);

        // The ?? 0 makes a null sample list run zero times. OrderNum follows the posted order, so
        // three rows get 0, 1 and 2 whatever OrderNum was posted.
        for (int i = 0; i < (ViewModel.SampleInfoList?.Count ?? 0); i++)
        {
            ViewModel.SampleInfoList[i].OrderNum = i;
            // Row 0 is the source here. Each later row has its nine descriptive fields overwritten
            // with row 0's, so values posted for those rows are lost. OrderNum and any field not
            // listed stay per row.
            if (ViewModel.Type == TestRoomCommissionType.ActiveArbitration && i > 0)
            {
                ViewModel.SampleInfoList[i].SampleName = ViewModel.SampleInfoList[0].SampleName;
                ViewModel.SampleInfoList[i].SampleNumber = ViewModel.SampleInfoList[0].SampleNumber;
                ViewModel.SampleInfoList[i].BreedGrade = ViewModel.SampleInfoList[0].BreedGrade;
                ViewModel.SampleInfoList[i].SampleAmount = ViewModel.SampleInfoList[0].SampleAmount;
                ViewModel.SampleInfoList[i].RepresentNumber = ViewModel.SampleInfoList[0].RepresentNumber;
                ViewModel.SampleInfoList[i].ProductionCompany = ViewModel.SampleInfoList[0].ProductionCompany;
                ViewModel.SampleInfoList[i].FactoryBatchNumber = ViewModel.SampleInfoList[0].FactoryBatchNumber;
                ViewModel.SampleInfoList[i].DateManufacture = ViewModel.SampleInfoList[0].DateManufacture;
                ViewModel.SampleInfoList[i].EngineeringStructuralPart = ViewModel.SampleInfoList[0].EngineeringStructuralPart;
            }
        }
        // Mapping comes after the loop, so the DTO carries the renumbered and copied rows.
        var dto = ObjectMapper.Map<EditTestRoomCommissionViewModel, UpdateTestRoomCommissionDto>(ViewModel);

        if (UploadFile != null && !string.IsNullOrEmpty(UploadFile.FileName))
        {
            var data = await UploadFile.GetAllBytesAsync();
            // An empty upload gives a zero-length array and is skipped, so FilePath and FileName
            // keep whatever the mapping gave them.
            if (data is { Length: > 0 })
            {
                // Only the part after the last dot is kept: "report.v2.pdf" gives "pdf" and the
                // path "{Id}.pdf". A name with no dot gives the whole name, so "scan" gives
                // "{Id}.scan".
                var suffix = UploadFile.FileName.Split('.').Last();
                dto.FilePath = $"{this.Id}.{suffix}";
                dto.FileName = UploadFile.FileName;
                // The file is written before the update is sent, so it is stored even if
                // UpdateAsync then throws.
                await FileService.SaveAsync(dto.FilePath,data);
            }
        }


        await Service.UpdateAsync(this.Id, dto);

        return NoContent();
    }
}
