/*
 * Declares the AutoMapper maps between application DTOs and web view models for commissions,
 * sample infos, test items, sections and contracts. Maps from a DTO to a view model fill a form
 * for display. Maps from a view model to a create or update DTO carry posted input to the app
 * services. Members are matched by name. The web module registers these maps with validation, so
 * any destination member that no source member fills makes configuration fail unless it is
 * ignored.
 */
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using AutoMapper;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem.ViewModels;

namespace Zalvotia.Ics.TestRoomGalsario.Web;

public class TestRoomGalsarioWebAutoMapperProfile : Profile
{
    public TestRoomGalsarioWebAutoMapperProfile()
    {
        //TestRoomCommission
        CreateMap<TestRoomCommissionDto, CreateTestRoomCommissionViewModel>();
        CreateMap<TestRoomCommissionDto, EditTestRoomCommissionViewModel>();
        // The create modal's post handler uses this map to save. The map on the line above fills
        // that modal's form in OnGetAsync.
        CreateMap<CreateTestRoomCommissionViewModel, CreateTestRoomCommissionDto>();
        CreateMap<EditTestRoomCommissionViewModel, UpdateTestRoomCommissionDto>();

        //TestRoomCommissionSampleInfo
        CreateMap<TestRoomCommissionSampleInfoDto, CreateEditTestRoomCommissionSampleInfoViewModel>();
        // Ignoring TestItemList leaves it as the DTO itself initializes it when mapped from the
        // view model. It also exempts it from the validation that would otherwise require a
        // matching source member.
        CreateMap<CreateEditTestRoomCommissionSampleInfoViewModel, CreateUpdateTestRoomCommissionSampleInfoDto>()
            .ForMember(x => x.TestItemList, opts => opts.Ignore());

        //TestRoomCommissionTestItem
        CreateMap<TestRoomCommissionTestItemDto, EditTestRoomCommissionTestItemViewModel>();
        // Test items have separate create and edit view models, one for each direction, unlike
        // sample infos, which share one view model for both.
        CreateMap<CreateTestRoomCommissionTestItemViewModel, CreateTestRoomCommissionTestItemDto>();
        CreateMap<EditTestRoomCommissionTestItemViewModel, UpdateTestRoomCommissionTestItemDto>();
        //TestRoomCommissionSampleInfo -> TestItem
        CreateMap<TestRoomCommissionSampleInfoTestItemDto , CreateUpdateTestRoomCommissionSampleInfoTestItemViewModel>();
        //TestRoomCommissionSection
        CreateMap<TestRoomCommissionSectionDto, EditTestRoomCommissionSectionViewModel>();
        CreateMap<CreateTestRoomCommissionSectionViewModel, CreateTestRoomCommissionSectionDto>();
        CreateMap<EditTestRoomCommissionSectionViewModel, UpdateTestRoomCommissionSectionDto>();

        //TestRoomCommissionContract
        CreateMap<TestRoomCommissionContractDto, EditTestRoomCommissionContractViewModel>();
        CreateMap<CreateTestRoomCommissionContractViewModel, CreateTestRoomCommissionContractDto>();
        CreateMap<EditTestRoomCommissionContractViewModel, UpdateTestRoomCommissionContractDto>();
    }
}
