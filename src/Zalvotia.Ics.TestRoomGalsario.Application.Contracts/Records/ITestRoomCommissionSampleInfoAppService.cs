/*
 * Sample records use one shape for create and update, and add a list filtered by the descriptive
 * text fields.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public interface ITestRoomCommissionSampleInfoAppService
    : ITestRoomGalsarioAppService<TestRoomCommissionSampleInfoDto, CreateUpdateTestRoomCommissionSampleInfoDto, CreateUpdateTestRoomCommissionSampleInfoDto>
{
    Task<ListResultDto<TestRoomCommissionSampleInfoDto>> GetListAsync(TestRoomCommissionSampleInfoFieldsDto filter);
}
