using AutoMapper;
using Zalvotia.Ics.TestRoomGalsario.Entities;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario;

public class TestRoomGalsarioApplicationAutoMapperProfile : Profile
{
    public TestRoomGalsarioApplicationAutoMapperProfile()
    {
        CreateMap<TestRoomCommissionContract, TestRoomCommissionContractDto>();
        CreateMap<CreateTestRoomCommissionContractDto, TestRoomCommissionContract>();

        CreateMap<TestRoomCommissionSection, TestRoomCommissionSectionDto>();
        CreateMap<CreateTestRoomCommissionSectionDto, TestRoomCommissionSection>();

        CreateMap<TestRoomCommissionTestItem, TestRoomCommissionTestItemDto>();
        CreateMap<CreateTestRoomCommissionTestItemDto, TestRoomCommissionTestItem>();

        // A form does not post the test items of a sample, so a sample keeps its stored ones.
        CreateMap<TestRoomCommissionSampleInfo, TestRoomCommissionSampleInfoDto>();
        CreateMap<CreateUpdateTestRoomCommissionSampleInfoDto, TestRoomCommissionSampleInfo>()
            .ForMember(x => x.TestItemList, opts => opts.Condition(src => src.TestItemList != null));

        // Samples are matched by OrderNum in the service; a save without a new upload keeps the
        // stored file path and name.
        CreateMap<TestRoomCommission, TestRoomCommissionDto>();
        CreateMap<UpdateTestRoomCommissionDto, TestRoomCommission>()
            .ForMember(x => x.SampleInfoList, opts => opts.Ignore())
            .ForMember(x => x.FilePath, opts => opts.Condition(src => src.FilePath != null))
            .ForMember(x => x.FileName, opts => opts.Condition(src => src.FileName != null));
        CreateMap<CreateTestRoomCommissionDto, TestRoomCommission>();
        CreateMap<UpdateReportTestRoomCommissionDto, TestRoomCommission>()
            .ForMember(x => x.ReportFilePath, opts => opts.Condition(src => src.ReportFilePath != null))
            .ForMember(x => x.ReportFileName, opts => opts.Condition(src => src.ReportFileName != null));
    }
}
