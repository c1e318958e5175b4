using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

/// <summary>
/// The real host, on a SQLite file and a file folder of its own.
/// </summary>
public class HostFixture : WebApplicationFactory<Program>
{
    public string Folder { get; } = Path.Combine(Path.GetTempPath(), "testroomgalsario-" + Guid.NewGuid().ToString("N"));

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        Directory.CreateDirectory(Folder);
        builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(Folder, "test.db"));
        builder.UseSetting("TestRoomGalsario:FileFolder", Path.Combine(Folder, "files"));
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (Directory.Exists(Folder))
        {
            Directory.Delete(Folder, true);
        }
    }

    public T Service<T>() => Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>
    /// Opens a pop-up as the page script does, then posts its form as multipart with the pop-up's
    /// antiforgery token and the given fields (a byte[] value is sent as a file).
    /// </summary>
    public async Task<HttpResponseMessage> PostModalAsync(string page, string query, params (string Name, object Value)[] fields)
    {
        var client = CreateClient();
        var html = await client.GetStringAsync(page + query);
        var form = new MultipartFormDataContent
        {
            { new StringContent(Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value), "__RequestVerificationToken" }
        };
        foreach (var (name, value) in fields)
        {
            if (value is byte[] bytes)
            {
                form.Add(new ByteArrayContent(bytes), name, "upload.pdf");
            }
            else
            {
                form.Add(new StringContent(value?.ToString() ?? ""), name);
            }
        }
        return await client.PostAsync(page, form);
    }
}
