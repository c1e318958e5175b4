/*
 * Drives the create and edit pop-ups of the contract, section, test item and sample pages over
 * HTTP through HostFixture.PostModalAsync, then reads each result back through the matching app
 * service. It also checks that a contract or section lacking Name or Code is refused with 400 and
 * never stored. The class shares one fixture database with itself, so lookups select by each
 * test's own code or name.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Records;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

public class PageTests : IClassFixture<HostFixture>
{
    /// <summary>
    /// Contract and section pages live under Infos; test item and sample pages live under Records.
    /// </summary>
    private const string Infos = "/TestRoomGalsario/Infos/";
    private const string Records = "/TestRoomGalsario/Records/";
    private readonly HostFixture _host;

    public PageTests(HostFixture host)
    {
        _host = host;
    }

    /// <summary>
    /// A successful pop-up post answers 204 No Content, and a refused one answers 400 Bad Request.
    /// </summary>
    private async Task PostAsync(HttpStatusCode expected, string page, string query, params (string, object)[] fields)
    {
        var response = await _host.PostModalAsync(page, query, fields);
        Assert.Equal(expected, response.StatusCode);
    }

    [Fact]
    public async Task Contract_pop_ups_create_and_edit()
    {
        // These create pop-ups open with no query. OrderNum is sent as text through ToString.
        await PostAsync(HttpStatusCode.NoContent, Infos + "TestRoomCommissionContract/CreateModal", "", ("ViewModel.Name", "Main"), ("ViewModel.Code", "pg-k1"), ("ViewModel.OrderNum", 1));
        var service = _host.Service<ITestRoomCommissionContractAppService>();
        // GetAllListAsync returns every stored contract, so the one made here is picked out by its
        // code.
        var created = (await service.GetAllListAsync()).Items.Single(c => c.Code == "pg-k1");

        // The edit pop-up needs the Id in its query to open, and also as a posted field.
        await PostAsync(HttpStatusCode.NoContent, Infos + "TestRoomCommissionContract/EditModal", "?id=" + created.Id,
            ("Id", created.Id), ("ViewModel.Name", "Main 2"), ("ViewModel.Code", "pg-k1"), ("ViewModel.OrderNum", 1), ("ViewModel.Remark", "r"));
        var edited = await _host.Service<ITestRoomCommissionContractAppService>().GetAsync(created.Id);
        Assert.Equal(("Main 2", "r"), (edited.Name, edited.Remark));
    }

    [Fact]
    public async Task Section_pop_ups_create_and_edit()
    {
        await PostAsync(HttpStatusCode.NoContent, Infos + "TestRoomCommissionSection/CreateModal", "", ("ViewModel.Name", "Lab"), ("ViewModel.Code", "pg-s1"), ("ViewModel.OrderNum", 3));
        var service = _host.Service<ITestRoomCommissionSectionAppService>();
        // GetListAsync filters by Code, and Assert.Single requires that only this test's section
        // matches.
        var created = Assert.Single((await service.GetListAsync(new() { Code = "pg-s1" })).Items);

        await PostAsync(HttpStatusCode.NoContent, Infos + "TestRoomCommissionSection/EditModal", "?id=" + created.Id,
            ("Id", created.Id), ("ViewModel.Name", "Lab 2"), ("ViewModel.Code", "pg-s1"), ("ViewModel.OrderNum", 4));
        var edited = await _host.Service<ITestRoomCommissionSectionAppService>().GetAsync(created.Id);
        Assert.Equal(("Lab 2", 4), (edited.Name, edited.OrderNum));
    }

    [Fact]
    public async Task Test_item_pop_ups_create_and_edit()
    {
        // The enum is posted by its name, and the page binds it to TestRoomCommissionType.
        await PostAsync(HttpStatusCode.NoContent, Records + "TestRoomCommissionTestItem/CreateModal", "", ("ViewModel.Type", "SJKYQDJCWTD"), ("ViewModel.Name", "pg-item"), ("ViewModel.OrderNum", 1));
        var service = _host.Service<ITestRoomCommissionTestItemAppService>();
        var created = Assert.Single((await service.GetListAsync(new() { Name = "pg-item" })).Items);
        Assert.Equal(TestRoomCommissionType.SJKYQDJCWTD, created.Type);

        await PostAsync(HttpStatusCode.NoContent, Records + "TestRoomCommissionTestItem/EditModal", "?id=" + created.Id,
            ("Id", created.Id), ("ViewModel.Type", "GJYCLJCWTD"), ("ViewModel.Name", "pg-item 2"), ("ViewModel.OrderNum", 2));
        Assert.Equal(TestRoomCommissionType.GJYCLJCWTD, (await _host.Service<ITestRoomCommissionTestItemAppService>().GetAsync(created.Id)).Type);
    }

    [Fact]
    public async Task Sample_pop_ups_create_and_edit()
    {
        // A sample is created on its own page, with no commission attached.
        await PostAsync(HttpStatusCode.NoContent, Records + "TestRoomCommissionSampleInfo/CreateModal", "", ("ViewModel.SampleName", "pg-sample"), ("ViewModel.Methods", "site"));
        var service = _host.Service<ITestRoomCommissionSampleInfoAppService>();
        var created = Assert.Single((await service.GetListAsync(new() { SampleName = "pg-sample" })).Items);
        Assert.Equal("site", created.Methods);

        // The edit posts only SampleName and Slump, and the check below reads just the new Slump
        // back.
        await PostAsync(HttpStatusCode.NoContent, Records + "TestRoomCommissionSampleInfo/EditModal", "?id=" + created.Id,
            ("Id", created.Id), ("ViewModel.SampleName", "pg-sample"), ("ViewModel.Slump", "180"));
        Assert.Equal("180", (await _host.Service<ITestRoomCommissionSampleInfoAppService>().GetAsync(created.Id)).Slump);
    }

    [Fact]
    public async Task A_contract_or_section_without_Name_or_Code_is_refused_and_not_stored()
    {
        // Name is posted empty; the refusal body contains the contract name field's display text.
        var refused = await _host.PostModalAsync(Infos + "TestRoomCommissionContract/CreateModal", "", ("ViewModel.Name", ""), ("ViewModel.Code", "pg-bad"), ("ViewModel.OrderNum", 1));
        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        Assert.Contains("合同名称", await refused.Content.ReadAsStringAsync());
        // Code is left out of the form entirely, and the section is refused as well.
        await PostAsync(HttpStatusCode.BadRequest, Infos + "TestRoomCommissionSection/CreateModal", "", ("ViewModel.Name", "pg-bad"), ("ViewModel.OrderNum", 1));

        // Neither refused form left a stored row.
        Assert.DoesNotContain((await _host.Service<ITestRoomCommissionContractAppService>().GetAllListAsync()).Items, c => c.Code == "pg-bad");
        Assert.Empty((await _host.Service<ITestRoomCommissionSectionAppService>().GetListAsync(new() { Name = "pg-bad" })).Items);
    }
}
