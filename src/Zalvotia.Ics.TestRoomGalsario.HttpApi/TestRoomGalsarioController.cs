/*
 * Read-only GET endpoints under api/test-room-galsario, one per record kind, each returning a
 * ListResultDto. The service is injected per call, and query-string values bind to the filter DTO
 * by member name. With no query string every member is null, so the whole list comes back.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>
/// The lists that the module's Index pages load, filtered by the query string.
/// </summary>
[ApiController]
[Route("api/test-room-galsario")]
public class TestRoomGalsarioController : ControllerBase
{
    /// <summary>
    /// Takes no filter: the result is always the full list in OrderNum order.
    /// </summary>
    [HttpGet("contracts")]
    public Task<ListResultDto<TestRoomCommissionContractDto>> GetContractsAsync([FromServices] ITestRoomCommissionContractAppService service)
        => service.GetAllListAsync();

    /// <summary>
    /// Example: ?Name=ab&amp;OrderNum=2 lists sections whose Name contains ab and whose OrderNum is
    /// 2.
    /// </summary>
    [HttpGet("sections")]
    public Task<ListResultDto<TestRoomCommissionSectionDto>> GetSectionsAsync([FromServices] ITestRoomCommissionSectionAppService service, [FromQuery] TestRoomCommissionSectionFilterDto filter)
        => service.GetListAsync(filter);

    [HttpGet("test-items")]
    public Task<ListResultDto<TestRoomCommissionTestItemDto>> GetTestItemsAsync([FromServices] ITestRoomCommissionTestItemAppService service, [FromQuery] TestRoomCommissionTestItemFilterDto filter)
        => service.GetListAsync(filter);

    [HttpGet("sample-infos")]
    public Task<ListResultDto<TestRoomCommissionSampleInfoDto>> GetSampleInfosAsync([FromServices] ITestRoomCommissionSampleInfoAppService service, [FromQuery] TestRoomCommissionSampleInfoFieldsDto filter)
        => service.GetListAsync(filter);

    /// <summary>
    /// Commissions come ordered by EntrustNumber, each with its samples.
    /// </summary>
    [HttpGet("commissions")]
    public Task<ListResultDto<TestRoomCommissionDto>> GetCommissionsAsync([FromServices] ITestRoomCommissionAppService service, [FromQuery] TestRoomCommissionFilterDto filter)
        => service.GetListAsync(filter);
}
