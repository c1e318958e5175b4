/*
 * Generic base for the record services: a DbContext and object mapper, a query hook and sort key
 * that subclasses override, and get, list, create and update built on them. Every read goes
 * through Query, so an override there reaches all operations. Filters are applied by reflection
 * and Dynamic LINQ, so each filter member's name must be an entity member name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>
/// The record services' common work on one entity: get, list with a filter, create and update.
/// </summary>
public abstract class TestRoomGalsarioAppService<TEntity, TDto, TCreateDto, TUpdateDto>
    : ITestRoomGalsarioAppService<TDto, TCreateDto, TUpdateDto>, ITransientDependency
    where TEntity : class
{
    protected TestRoomGalsarioDbContext DbContext { get; }
    protected IObjectMapper ObjectMapper { get; }

    protected TestRoomGalsarioAppService(TestRoomGalsarioDbContext dbContext, IObjectMapper objectMapper)
    {
        DbContext = dbContext;
        ObjectMapper = objectMapper;
    }

    protected virtual IQueryable<TEntity> Query() => DbContext.Set<TEntity>();

    protected virtual string Sorting => "OrderNum";

    /// <summary>
    /// A null filter skips every Where, so all rows come back in Sorting order.
    /// </summary>
    public Task<ListResultDto<TDto>> GetAllListAsync() => ListAsync(null);

    /// <summary>
    /// Each filled member of the filter narrows the list: a text one by contains, any other by
    /// equality. A null or empty member does not filter.
    /// </summary>
    protected async Task<ListResultDto<TDto>> ListAsync(object filter)
    {
        var query = Query();
        // Reads the public properties of the filter's runtime type, so a derived filter object
        // also filters by its extra members.
        foreach (var property in filter?.GetType().GetProperties() ?? [])
        {
            var value = property.GetValue(filter);
            // Only null and empty text are skipped; 0 or false still filter.
            if (value is null or "")
            {
                continue;
            }
            // Example: Name "ab" gives Name != null && Name.Contains(@0) with @0 = "ab"; OrderNum
            // 2 gives OrderNum == 2. Values are passed as parameters, not written into the
            // expression text.
            query = value is string
                ? query.Where($"{property.Name} != null && {property.Name}.Contains(@0)", value)
                : query.Where($"{property.Name} == @0", value);
        }
        var entities = await query.OrderBy(Sorting).ToListAsync();
        return new ListResultDto<TDto>(ObjectMapper.Map<List<TEntity>, List<TDto>>(entities));
    }

    /// <summary>
    /// Throws when no row has the id; every entity must have a Guid property named Id.
    /// </summary>
    protected Task<TEntity> FindAsync(Guid id) => Query().SingleAsync(e => EF.Property<Guid>(e, "Id") == id);

    public virtual async Task<TDto> GetAsync(Guid id)
    {
        return ObjectMapper.Map<TEntity, TDto>(await FindAsync(id));
    }

    public virtual async Task<TDto> CreateAsync(TCreateDto input)
    {
        // The create shape holds no Id, so the entity's Id is left at its default for EF Core to
        // generate when it is added.
        var entity = ObjectMapper.Map<TCreateDto, TEntity>(input);
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TDto>(entity);
    }

    public virtual async Task<TDto> UpdateAsync(Guid id, TUpdateDto input)
    {
        var entity = await FindAsync(id);
        // Maps onto the tracked entity, so the save writes only the columns that changed.
        ObjectMapper.Map(input, entity);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TDto>(entity);
    }
}
