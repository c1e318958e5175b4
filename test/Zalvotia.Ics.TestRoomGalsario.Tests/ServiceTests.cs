/*
 * Calls the app services directly, resolving each one in a new scope through HostFixture.Service
 * against the fixture's shared SQLite database. The tests check that contracts are listed by
 * OrderNum, how list filters match, that sample updates keep stored test items, and how commission
 * updates merge samples while keeping report fields and file fields. Rows from other tests in the
 * class remain in the database, so results are narrowed by this test's prefixes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

public class ServiceTests : IClassFixture<HostFixture>
{
    private readonly HostFixture _host;

    public ServiceTests(HostFixture host)
    {
        _host = host;
    }

    [Fact]
    public async Task Contracts_are_created_updated_and_listed_by_OrderNum()
    {
        var service = _host.Service<ITestRoomCommissionContractAppService>();
        // This contract is created first but has the higher OrderNum, 92.
        var second = await service.CreateAsync(new CreateTestRoomCommissionContractDto { Name = "B", Code = "svc-c2", OrderNum = 92 });
        await service.CreateAsync(new CreateTestRoomCommissionContractDto { Name = "A", Code = "svc-c1", OrderNum = 91 });
        await service.UpdateAsync(second.Id, new UpdateTestRoomCommissionContractDto { Name = "B2", Code = "svc-c2", OrderNum = 92, Remark = "r" });

        Assert.Equal("r", (await _host.Service<ITestRoomCommissionContractAppService>().GetAsync(second.Id)).Remark);
        // The list comes back ordered by OrderNum, not insertion order: 91 "svc-c1" precedes 92
        // "svc-c2". The prefix filter drops rows stored by other tests.
        var codes = (await service.GetAllListAsync()).Items.Select(c => c.Code).Where(c => c.StartsWith("svc-")).ToList();
        Assert.Equal(new[] { "svc-c1", "svc-c2" }, codes);
    }

    [Fact]
    public async Task Filters_match_text_by_contains_numbers_and_type_by_equality_and_skip_empty_fields()
    {
        var sections = _host.Service<ITestRoomCommissionSectionAppService>();
        await sections.CreateAsync(new CreateTestRoomCommissionSectionDto { Name = "Concrete lab", Code = "flt-1", OrderNum = 7 });
        await sections.CreateAsync(new CreateTestRoomCommissionSectionDto { Name = "Steel lab", Code = "flt-2", OrderNum = 8 });
        // Code matches by contains, so "flt-" finds both sections. An empty Name is skipped rather
        // than required to be empty.
        Assert.Equal(new[] { "flt-1", "flt-2" }, (await sections.GetListAsync(new() { Code = "flt-", Name = "" })).Items.Select(s => s.Code));
        // "flt" matches both codes, and OrderNum 8, matched by equality, leaves only flt-2.
        Assert.Equal("flt-2", Assert.Single((await sections.GetListAsync(new() { Code = "flt", OrderNum = 8 })).Items).Code);

        var items = _host.Service<ITestRoomCommissionTestItemAppService>();
        await items.CreateAsync(new CreateTestRoomCommissionTestItemDto { Type = TestRoomCommissionType.SJKYQDJCWTD, Name = "flt strength" });
        await items.CreateAsync(new CreateTestRoomCommissionTestItemDto { Type = TestRoomCommissionType.GJYCLJCWTD, Name = "flt tension" });
        // Both names contain "flt", but type equality excludes the GJYCLJCWTD item.
        var found = (await items.GetListAsync(new() { Type = TestRoomCommissionType.SJKYQDJCWTD, Name = "flt" })).Items;
        Assert.Equal("flt strength", Assert.Single(found).Name);
    }

    [Fact]
    public async Task Samples_from_the_sample_pages_are_kept_and_keep_their_test_items_on_update()
    {
        var service = _host.Service<ITestRoomCommissionSampleInfoAppService>();
        var created = await service.CreateAsync(new CreateUpdateTestRoomCommissionSampleInfoDto
        {
            SampleName = "svc cement",
            TestItemList = new() { new() { TestItemCode = "T1", TestClassificationList = new() { new() { Code = "A", DetectionResult = "42" } } } }
        });
        // The update carries no TestItemList, yet the stored test items survive, as checked below.
        await service.UpdateAsync(created.Id, new CreateUpdateTestRoomCommissionSampleInfoDto { SampleName = "svc cement 2" });

        var stored = await _host.Service<ITestRoomCommissionSampleInfoAppService>().GetAsync(created.Id);
        Assert.Equal("svc cement 2", stored.SampleName);
        Assert.Equal("42", stored.TestItemList.Single().TestClassificationList.Single().DetectionResult);
        // "svc cement" contains-matches "svc cement 2", and exactly one row matches, so the update
        // did not add a second sample.
        Assert.Single((await service.GetListAsync(new() { SampleName = "svc cement" })).Items);
    }

    [Fact]
    public async Task Commission_updates_keep_report_fields_samples_by_OrderNum_and_stored_files()
    {
        var service = _host.Service<ITestRoomCommissionAppService>();
        // The default for a type is an unsaved draft with one blank sample.
        var draft = await service.GetDefaultAsync(TestRoomCommissionType.ActiveArbitration);
        Assert.Null(Assert.Single(draft.SampleInfoList).SampleName);

        var created = await service.CreateAsync(new CreateTestRoomCommissionDto
        {
            Type = TestRoomCommissionType.ActiveArbitration, EntrustNumber = "svc-E1", ContractNumber = "svc-K1", FilePath = "f.pdf", FileName = "f.pdf",
            SampleInfoList = new() { new() { OrderNum = 0, SampleName = "s0" }, new() { OrderNum = 1, SampleName = "s1" } }
        });
        // Report fields and report files are set only through UpdateReportAsync.
        await service.UpdateReportAsync(created.Id, new UpdateReportTestRoomCommissionDto { TestConclusion = "pass", ReportFilePath = "r.pdf", ReportFileName = "r.pdf" });
        var withItems = new List<TestRoomCommissionSampleInfoTestItemDto> { new() { TestItemCode = "T1" } };
        // Through the sample service, the sample with OrderNum 1 gets test item T1.
        await _host.Service<ITestRoomCommissionSampleInfoAppService>().UpdateAsync(created.SampleInfoList[1].Id, new() { OrderNum = 1, SampleName = "s1", TestItemList = withItems });

        // This update omits the file fields and lists only the sample with OrderNum 1, renamed.
        await service.UpdateAsync(created.Id, new UpdateTestRoomCommissionDto
        {
            Type = TestRoomCommissionType.ActiveArbitration, EntrustNumber = "svc-E1b", ContractNumber = "svc-K1",
            SampleInfoList = new() { new() { OrderNum = 1, SampleName = "s1b" } }
        });
        // No report file fields are posted, so the stored "r.pdf" is kept.
        await service.UpdateReportAsync(created.Id, new UpdateReportTestRoomCommissionDto { TestConclusion = "pass 2" });

        var stored = await _host.Service<ITestRoomCommissionAppService>().GetAsync(created.Id);
        // The new entrust number and conclusion are stored, while report path "r.pdf" and file
        // name "f.pdf" come through the later updates unchanged.
        Assert.Equal(("svc-E1b", "pass 2", "r.pdf", "f.pdf"), (stored.EntrustNumber, stored.TestConclusion, stored.ReportFilePath, stored.FileName));
        // The sample with OrderNum 0 is gone. The one matched by OrderNum 1 takes the new name
        // "s1b" but keeps test item T1 from its own update.
        var sample = Assert.Single(stored.SampleInfoList);
        Assert.Equal(("s1b", "T1"), (sample.SampleName, sample.TestItemList.Single().TestItemCode));
        Assert.Equal(created.Id, stored.WebCRUDId);
        // Both text filters are partial: "svc-K" within "svc-K1" and "E1b" within "svc-E1b".
        Assert.Single((await service.GetListAsync(new() { ContractNumber = "svc-K", EntrustNumber = "E1b" })).Items);
    }
}
