using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>
/// What every record service of the module offers; GetAllListAsync returns all rows ordered by OrderNum.
/// </summary>
public interface ITestRoomGalsarioAppService<TDto, TCreateDto, TUpdateDto>
{
    Task<ListResultDto<TDto>> GetAllListAsync();

    Task<TDto> GetAsync(Guid id);

    Task<TDto> CreateAsync(TCreateDto input);

    Task<TDto> UpdateAsync(Guid id, TUpdateDto input);
}
