/*
 * Test item records add a filtered list to the shared operations.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public interface ITestRoomCommissionTestItemAppService
    : ITestRoomGalsarioAppService<TestRoomCommissionTestItemDto, CreateTestRoomCommissionTestItemDto, UpdateTestRoomCommissionTestItemDto>
{
    /// <summary>
    /// Type matches by equality and Name by contains.
    /// </summary>
    Task<ListResultDto<TestRoomCommissionTestItemDto>> GetListAsync(TestRoomCommissionTestItemFilterDto filter);
}
