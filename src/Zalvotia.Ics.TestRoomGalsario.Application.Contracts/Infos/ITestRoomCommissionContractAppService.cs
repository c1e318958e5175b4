/*
 * Contract records get only the shared get, list-all, create and update operations.
 */
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

public interface ITestRoomCommissionContractAppService
    : ITestRoomGalsarioAppService<TestRoomCommissionContractDto, CreateTestRoomCommissionContractDto, UpdateTestRoomCommissionContractDto>
{
}
