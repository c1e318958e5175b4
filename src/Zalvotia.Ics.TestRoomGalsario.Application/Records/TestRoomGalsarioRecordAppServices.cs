/*
 * Services for test items, samples and commissions, built on the shared generic base, plus a
 * writer for uploaded files. The test item and sample services only add the filtered list. The
 * commission service widens the base query to load samples in order, sorts by EntrustNumber,
 * builds an unsaved default, and splits editing in two: UpdateAsync for the form fields and
 * samples, UpdateReportAsync for the report fields. Each edit loads the tracked commission, maps
 * the input onto it and saves once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TestRoomGalsario.Entities;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public class TestRoomCommissionTestItemAppService
    : TestRoomGalsarioAppService<TestRoomCommissionTestItem, TestRoomCommissionTestItemDto, CreateTestRoomCommissionTestItemDto, UpdateTestRoomCommissionTestItemDto>,
      ITestRoomCommissionTestItemAppService
{
    public TestRoomCommissionTestItemAppService(TestRoomGalsarioDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
    {
    }

    public Task<ListResultDto<TestRoomCommissionTestItemDto>> GetListAsync(TestRoomCommissionTestItemFilterDto filter) => ListAsync(filter);
}

public class TestRoomCommissionSampleInfoAppService
    : TestRoomGalsarioAppService<TestRoomCommissionSampleInfo, TestRoomCommissionSampleInfoDto, CreateUpdateTestRoomCommissionSampleInfoDto, CreateUpdateTestRoomCommissionSampleInfoDto>,
      ITestRoomCommissionSampleInfoAppService
{
    public TestRoomCommissionSampleInfoAppService(TestRoomGalsarioDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
    {
    }

    public Task<ListResultDto<TestRoomCommissionSampleInfoDto>> GetListAsync(TestRoomCommissionSampleInfoFieldsDto filter) => ListAsync(filter);
}

public class TestRoomCommissionAppService
    : TestRoomGalsarioAppService<TestRoomCommission, TestRoomCommissionDto, CreateTestRoomCommissionDto, UpdateTestRoomCommissionDto>,
      ITestRoomCommissionAppService
{
    public TestRoomCommissionAppService(TestRoomGalsarioDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
    {
    }

    /// <summary>
    /// Every base read, FindAsync included, uses this query, so gets, lists and edits all load the
    /// samples ordered by OrderNum.
    /// </summary>
    protected override IQueryable<TestRoomCommission> Query() => DbContext.Set<TestRoomCommission>().Include(c => c.SampleInfoList.OrderBy(s => s.OrderNum));

    /// <summary>
    /// Sorting is by string, so EntrustNumber "10" comes before "9".
    /// </summary>
    protected override string Sorting => "EntrustNumber";

    public Task<ListResultDto<TestRoomCommissionDto>> GetListAsync(TestRoomCommissionFilterDto filter) => ListAsync(filter);

    public Task<TestRoomCommissionDto> GetDefaultAsync(TestRoomCommissionType type)
    {
        // Nothing is read or stored; the list holds one sample with every field unset.
        return Task.FromResult(new TestRoomCommissionDto
        {
            Type = type,
            SampleInfoList = new List<TestRoomCommissionSampleInfoDto> { new() }
        });
    }

    /// <summary>
    /// Leaves the report fields alone. A posted sample updates the stored one of the same OrderNum,
    /// which keeps what the form does not post; a stored sample that is not posted is removed.
    /// </summary>
    public override async Task<TestRoomCommissionDto> UpdateAsync(Guid id, UpdateTestRoomCommissionDto input)
    {
        // Throws if no commission has this id, since FindAsync uses SingleAsync.
        var commission = await FindAsync(id);
        // Writes the form fields; the mapping skips SampleInfoList, which the loop below handles,
        // and keeps the stored file when the posted path or name is null.
        ObjectMapper.Map(input, commission);
        // A null list counts as empty, so every stored sample goes.
        var posted = input.SampleInfoList ?? new List<CreateUpdateTestRoomCommissionSampleInfoDto>();
        // Drops each stored sample whose OrderNum no posted sample has. Example: stored 1 and 2,
        // posted 1 and 3: 2 goes, 1 is updated and 3 is added.
        commission.SampleInfoList.RemoveAll(s => posted.All(p => p.OrderNum != s.OrderNum));
        foreach (var sample in posted)
        {
            // Posted samples that share an OrderNum all land on the same sample, first added or
            // found and then overwritten, so the last one wins.
            var stored = commission.SampleInfoList.FirstOrDefault(s => s.OrderNum == sample.OrderNum);
            if (stored == null)
            {
                // The new sample is linked to this commission through the collection when the
                // changes are saved.
                commission.SampleInfoList.Add(ObjectMapper.Map<CreateUpdateTestRoomCommissionSampleInfoDto, TestRoomCommissionSampleInfo>(sample));
            }
            else
            {
                ObjectMapper.Map(sample, stored);
            }
        }
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TestRoomCommission, TestRoomCommissionDto>(commission);
    }

    public async Task<TestRoomCommissionDto> UpdateReportAsync(Guid id, UpdateReportTestRoomCommissionDto input)
    {
        var commission = await FindAsync(id);
        // The report shape has no other members, so the form fields and samples stay as stored.
        ObjectMapper.Map(input, commission);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TestRoomCommission, TestRoomCommissionDto>(commission);
    }
}

/// <summary>
/// Keeps uploaded files under the folder set as TestRoomGalsario:FileFolder.
/// </summary>
public class TestRoomGalsarioFileAppService : ITestRoomGalsarioFileAppService, ITransientDependency
{
    private readonly IConfiguration _configuration;

    public TestRoomGalsarioFileAppService(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public async Task SaveAsync(string path, byte[] bytes)
    {
        // If the key is unset, the folder is null and Path.Combine throws ArgumentNullException.
        var fullPath = Path.Combine(_configuration["TestRoomGalsario:FileFolder"], path);
        // Creates any missing folders on the way; a relative folder resolves against the process's
        // current directory.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fullPath)));
        // An existing file at the path is overwritten.
        await File.WriteAllBytesAsync(fullPath, bytes);
    }
}
