/*
 * The contract and section services take all their get, list, create and update work from the
 * shared generic base, passing it this module's DbContext and mapper. The section service also
 * exposes the base's filtered list.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TestRoomGalsario.Entities;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

public class TestRoomCommissionContractAppService
    : TestRoomGalsarioAppService<TestRoomCommissionContract, TestRoomCommissionContractDto, CreateTestRoomCommissionContractDto, UpdateTestRoomCommissionContractDto>,
      ITestRoomCommissionContractAppService
{
    public TestRoomCommissionContractAppService(TestRoomGalsarioDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
    {
    }
}

public class TestRoomCommissionSectionAppService
    : TestRoomGalsarioAppService<TestRoomCommissionSection, TestRoomCommissionSectionDto, CreateTestRoomCommissionSectionDto, UpdateTestRoomCommissionSectionDto>,
      ITestRoomCommissionSectionAppService
{
    public TestRoomCommissionSectionAppService(TestRoomGalsarioDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
    {
    }

    /// <summary>
    /// The filter's member names become query member names on TestRoomCommissionSection, so they
    /// must keep matching its properties.
    /// </summary>
    public Task<ListResultDto<TestRoomCommissionSectionDto>> GetListAsync(TestRoomCommissionSectionFilterDto filter) => ListAsync(filter);
}
