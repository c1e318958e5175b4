/*
 * Backs the modal that creates a test-room commission record. OnGetAsync fills a contract dropdown
 * and binds a default commission of the requested type to ViewModel, which the form then edits. On
 * post, the bound ViewModel gets localized titles and a position number on each sample. For the
 * ActiveArbitration type, the first sample's details are copied onto the others. The result is
 * mapped to a create DTO and saved through the commission app service.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission;

public class CreateModalModel : TestRoomGalsarioPageModel
{
    [BindProperty] public CreateTestRoomCommissionViewModel ViewModel { get; set; }

    public List<SelectListItem> ContractList { get; set; }

    /// <summary>
    /// Both services are expression-bodied, so each access asks LazyServiceProvider again, and
    /// GetRequiredService throws if no implementation is registered.
    /// </summary>
    ITestRoomCommissionAppService _service => LazyServiceProvider.GetRequiredService<ITestRoomCommissionAppService>();
    ITestRoomCommissionContractAppService ContractService => LazyServiceProvider.GetRequiredService<ITestRoomCommissionContractAppService>();

    public virtual async Task OnGetAsync(TestRoomCommissionType type)
    {
        ListResultDto<TestRoomCommissionContractDto> contracts = await ContractService.GetAllListAsync();
        // Each option shows the contract's name and carries its Id as a string, so a posted
        // selection comes back as that Id text.
        ContractList = contracts.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();

        var dto = await _service.GetDefaultAsync(type);
        ViewModel = ObjectMapper.Map<TestRoomCommissionDto, CreateTestRoomCommissionViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The titles are not taken from the form but built from the enum name. For example, Type
        // ActiveArbitration looks up "TestRoomCommissionType.ActiveArbitration" and
        // "TestRoomCommissionTypeReport.ActiveArbitration".
        ViewModel.EntrustTitle = L["TestRoomCommissionType." + ViewModel.Type.ToString()];
        ViewModel.SampleTitle = L["TestRoomCommissionTypeReport." + ViewModel.Type.ToString()];

        // A null sample list counts as zero and skips the loop. OrderNum records each sample's
        // 0-based posted position.
        for (int i = 0; i < (ViewModel.SampleInfoList?.Count ?? 0); i++)
        {
            ViewModel.SampleInfoList[i].OrderNum = i;
            // For ActiveArbitration, every sample after index 0 takes the first sample's
            // descriptive fields, so three posted samples end with the same name, number, grade
            // and batch data. Each keeps its own OrderNum and any fields not listed here.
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

        // This mapping uses the web profile selected through ObjectMapperContext in the base page
        // model.
        var dto = ObjectMapper.Map<CreateTestRoomCommissionViewModel, CreateTestRoomCommissionDto>(ViewModel);

        await _service.CreateAsync(dto);

        // The result is an HTTP 204 response with no body.
        return NoContent();
    }
}
