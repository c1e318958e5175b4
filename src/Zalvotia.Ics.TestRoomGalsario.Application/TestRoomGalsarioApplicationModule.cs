/*
 * Registers the module's SQLite DbContext and AutoMapper object mapping, then makes sure the
 * database exists at startup.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoomGalsario;

[DependsOn(
    typeof(TestRoomGalsarioApplicationContractsModule),
    typeof(AbpAutoMapperModule)
    )]
public class TestRoomGalsarioApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var configuration = context.Services.GetConfiguration();
        // Reads ConnectionStrings:Default; AddDbContext registers the context as scoped.
        context.Services.AddDbContext<TestRoomGalsarioDbContext>(options => options.UseSqlite(configuration.GetConnectionString("Default")));

        context.Services.AddAutoMapperObjectMapper<TestRoomGalsarioApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // Picks up the Profile classes in this assembly, the module's mapping profile among
            // them.
            options.AddMaps<TestRoomGalsarioApplicationModule>();
        });
    }

    /// <summary>
    /// Creates the database schema when it does not exist yet.
    /// </summary>
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // A scope is needed because the DbContext is scoped; the scope is disposed when the method
        // ends.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated leaves an existing database as it is, so later model changes are not
        // applied to it.
        scope.ServiceProvider.GetRequiredService<TestRoomGalsarioDbContext>().Database.EnsureCreated();
    }
}
