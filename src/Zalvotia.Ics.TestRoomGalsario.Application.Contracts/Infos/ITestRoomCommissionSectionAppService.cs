/*
 * Section records add a filtered list to the shared operations.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

public interface ITestRoomCommissionSectionAppService
    : ITestRoomGalsarioAppService<TestRoomCommissionSectionDto, CreateTestRoomCommissionSectionDto, UpdateTestRoomCommissionSectionDto>
{
    /// <summary>
    /// An all-empty filter returns every section, ordered by OrderNum like GetAllListAsync.
    /// </summary>
    Task<ListResultDto<TestRoomCommissionSectionDto>> GetListAsync(TestRoomCommissionSectionFilterDto filter);
}
