using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public interface ITestRoomCommissionAppService
    : ITestRoomGalsarioAppService<TestRoomCommissionDto, CreateTestRoomCommissionDto, UpdateTestRoomCommissionDto>
{
    Task<ListResultDto<TestRoomCommissionDto>> GetListAsync(TestRoomCommissionFilterDto filter);

    /// <summary>An unsaved commission of the type, with one empty sample.</summary>
    Task<TestRoomCommissionDto> GetDefaultAsync(TestRoomCommissionType type);

    /// <summary>Changes the report fields alone.</summary>
    Task<TestRoomCommissionDto> UpdateReportAsync(Guid id, UpdateReportTestRoomCommissionDto input);
}
