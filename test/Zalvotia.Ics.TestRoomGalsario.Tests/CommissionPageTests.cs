/*
 * Drives the commission pop-up pages over HTTP, posting each form the way the page script does
 * through HostFixture.PostModalAsync. Each result is then read back through
 * ITestRoomCommissionAppService. The tests cover: copying a first sample's fields into an
 * ActiveArbitration commission; refusing a commission without EntrustNumber; storing and keeping
 * uploaded files on edit and report edit; and rendering the list, upload dialog and print preview.
 * All tests of the class share one HostFixture, so they share its database and file folder, and
 * data posted by one test stays visible to the others.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

public class CommissionPageTests : IClassFixture<HostFixture>
{
    /// <summary>
    /// Page names such as CreateModal or EditModal are appended to this prefix, and query strings
    /// are appended after that.
    /// </summary>
    private const string Pages = "/TestRoomGalsario/Records/TestRoomCommission/";
    private readonly HostFixture _host;

    public CommissionPageTests(HostFixture host)
    {
        _host = host;
    }

    /// <summary>
    /// Filters the list by EntrustNumber, and Assert.Single fails unless exactly one stored
    /// commission matches. Entrust numbers therefore have to be unique across every test sharing
    /// the fixture. The match is then re-read by Id with GetAsync.
    /// </summary>
    private async Task<TestRoomCommissionDto> FindAsync(string entrustNumber)
    {
        var found = Assert.Single((await _host.Service<ITestRoomCommissionAppService>().GetListAsync(new() { EntrustNumber = entrustNumber })).Items);
        return await _host.Service<ITestRoomCommissionAppService>().GetAsync(found.Id);
    }

    [Fact]
    public async Task Creating_an_ActiveArbitration_copies_the_first_samples_shared_fields_and_titles_from_the_resource()
    {
        // Two sample rows are posted. Row 1 has its own name and specification but no production
        // company.
        var response = await _host.PostModalAsync(Pages + "CreateModal", "?type=ActiveArbitration",
            ("ViewModel.Type", "ActiveArbitration"), ("ViewModel.EntrustNumber", "cp-A1"), ("ViewModel.TestItem", "arbitration"),
            ("ViewModel.SampleInfoList[0].SampleName", "rebar"), ("ViewModel.SampleInfoList[0].ProductionCompany", "mill"), ("ViewModel.SampleInfoList[0].SampleSpecifications", "12mm"),
            ("ViewModel.SampleInfoList[1].SampleName", "other"), ("ViewModel.SampleInfoList[1].SampleSpecifications", "16mm"));
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);

        var stored = await FindAsync("cp-A1");
        // Both titles come from the type's text in the resource and are not posted. The single
        // posted TestItem string comes back as a one-element collection.
        Assert.Equal(("主动仲裁检测委托单", "主动仲裁检测报告", "arbitration"), (stored.EntrustTitle, stored.SampleTitle, stored.TestItem.Single()));
        // Row 1's posted name "other" is replaced by row 0's "rebar", and its missing company
        // becomes "mill". Its own "16mm" stays. OrderNum follows the row position: 0 and 1.
        Assert.Equal(new[] { (0, "rebar", "mill", "12mm"), (1, "rebar", "mill", "16mm") },
            stored.SampleInfoList.Select(s => (s.OrderNum, s.SampleName, s.ProductionCompany, s.SampleSpecifications)));

        // A form posted with no sample rows is saved too, on create and on edit, and its edit pop-up still opens.
        Assert.Equal(HttpStatusCode.NoContent, (await _host.PostModalAsync(Pages + "CreateModal", "?type=ActiveArbitration", ("ViewModel.Type", "ActiveArbitration"), ("ViewModel.EntrustNumber", "cp-A0"))).StatusCode);
        // The Id is sent both as the query that opens the pop-up and as the posted Id field.
        var id = (await FindAsync("cp-A0")).Id.ToString();
        Assert.Equal(HttpStatusCode.NoContent, (await _host.PostModalAsync(Pages + "EditModal", "?id=" + id, ("Id", id), ("ViewModel.Type", "ActiveArbitration"), ("ViewModel.EntrustNumber", "cp-A0"), ("ViewModel.Remark", "no rows"))).StatusCode);
        Assert.Equal("no rows", (await FindAsync("cp-A0")).Remark);
        // Even for a commission stored with no samples, the edit pop-up renders inputs for a first
        // sample row.
        Assert.Contains("name=\"ViewModel.SampleInfoList[0].SampleName\"", await _host.CreateClient().GetStringAsync(Pages + "EditModal?id=" + id));
    }

    [Fact]
    public async Task A_commission_without_EntrustNumber_is_refused_and_not_stored()
    {
        // EntrustNumber is missing, so the post gets 400 Bad Request.
        var response = await _host.PostModalAsync(Pages + "CreateModal", "?type=GJYCLJCWTD", ("ViewModel.Type", "GJYCLJCWTD"), ("ViewModel.ProjectName", "cp-none"));
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        // With no entrust number to search by, the whole list is scanned for the test's
        // ProjectName.
        Assert.Empty((await _host.Service<ITestRoomCommissionAppService>().GetAllListAsync()).Items.Where(c => c.ProjectName == "cp-none"));
    }

    [Fact]
    public async Task Edit_and_report_edit_store_an_uploaded_file_and_keep_the_stored_one_without_an_upload()
    {
        // Created directly through the service, with one empty sample row so that the edit form
        // below can post SampleInfoList[0].
        var created = await _host.Service<ITestRoomCommissionAppService>().CreateAsync(new CreateTestRoomCommissionDto
        {
            Type = TestRoomCommissionType.SJKYQDJCWTD, EntrustNumber = "cp-F1", ProjectName = "kept", SampleInfoList = new() { new() }
        });
        // The local Edit function below puts any extra fields first and then the fields every edit
        // post of this commission needs.
        var id = created.Id.ToString();
        (string, object)[] Edit(params (string, object)[] more) => more.Concat(new (string, object)[] { ("Id", id), ("ViewModel.Type", "SJKYQDJCWTD"), ("ViewModel.EntrustNumber", "cp-F1"), ("ViewModel.ProjectName", "kept"), ("ViewModel.SampleInfoList[0].SampleNumber", "n1") }).ToArray();

        // PostModalAsync sends a byte[] value as a file part named "upload.pdf".
        Assert.Equal(HttpStatusCode.NoContent, (await _host.PostModalAsync(Pages + "EditModal", "?id=" + id, Edit(("UploadFile", new byte[] { 1, 2 })))).StatusCode);
        Assert.Equal(HttpStatusCode.NoContent, (await _host.PostModalAsync(Pages + "EditReportModal", "?id=" + id,
            ("Id", id), ("ViewModel.EntrustNumber", "cp-F1"), ("ViewModel.TestConclusion", "pass"), ("UploadFile", new byte[] { 3 }))).StatusCode);
        var uploaded = await FindAsync("cp-F1");
        // The stored paths are derived from the Id: "<id>.pdf" for the commission and
        // "report_<id>.pdf" for the report. Both file names keep the uploaded name "upload.pdf".
        Assert.Equal((id + ".pdf", "upload.pdf", "report_" + id + ".pdf", "upload.pdf"), (uploaded.FilePath, uploaded.FileName, uploaded.ReportFilePath, uploaded.ReportFileName));
        // The report bytes are written under the fixture's "files" folder, at the stored relative
        // path.
        Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(Path.Combine(_host.Folder, "files", uploaded.ReportFilePath)));

        // No file part is posted this time; only the stored path and name are sent back. The
        // status is not checked here; the effect is checked below.
        await _host.PostModalAsync(Pages + "EditModal", "?id=" + id, Edit(("ViewModel.FilePath", uploaded.FilePath), ("ViewModel.FileName", "upload.pdf"), ("ViewModel.Remark", "again")));
        await _host.PostModalAsync(Pages + "EditReportModal", "?id=" + id, ("Id", id), ("ViewModel.EntrustNumber", "cp-F1"), ("ViewModel.TestConclusion", "pass 2"),
            ("ViewModel.ReportFilePath", uploaded.ReportFilePath), ("ViewModel.ReportFileName", "upload.pdf"));
        var kept = await FindAsync("cp-F1");
        // Paths are unchanged while the new Remark and TestConclusion are stored, and ProjectName,
        // posted again by Edit, is still "kept".
        Assert.Equal((id + ".pdf", "report_" + id + ".pdf", "again", "pass 2", "kept"), (kept.FilePath, kept.ReportFilePath, kept.Remark, kept.TestConclusion, kept.ProjectName));
        // The first upload's bytes are still on disk: an edit without an upload leaves the stored
        // file in place.
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(_host.Folder, "files", kept.FilePath)));
    }

    [Fact]
    public async Task The_list_upload_dialog_and_print_preview_show_the_stored_commission()
    {
        // One sample carries ProductionCompany and Methods, so the print preview must show sample
        // fields as well as commission fields.
        var created = await _host.Service<ITestRoomCommissionAppService>().CreateAsync(new CreateTestRoomCommissionDto
        {
            Type = TestRoomCommissionType.GJYCLJCWTD, EntrustNumber = "cp-P1", ProjectName = "Bridge 7", EntrustCompany = "Acme",
            SampleInfoList = new() { new() { ProductionCompany = "Mill 3", Methods = "site" } }
        });
        var client = _host.CreateClient();
        // Print preview takes both the Id and the commission type in its query.
        var print = await client.GetStringAsync(Pages + "PrintPreview?id=" + created.Id + "&type=GJYCLJCWTD");
        Assert.All(new[] { "cp-P1", "Bridge 7", "Acme", "Mill 3", "site" }, value => Assert.Contains(value, print));
        // The list page offers a create link whose data-create attribute carries the
        // ActiveArbitration type query.
        Assert.Contains("data-create=\"type=ActiveArbitration\"", await client.GetStringAsync(Pages));
        Assert.Contains("name=\"UploadFile\"", await client.GetStringAsync(Pages + "FileUploadModal"));
    }
}
