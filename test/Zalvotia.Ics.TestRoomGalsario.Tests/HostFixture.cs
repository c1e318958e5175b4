using System;
using System.IO;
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

    public T Service<T>() => Services.CreateScope().ServiceProvider.GetRequiredService<T>();
}
