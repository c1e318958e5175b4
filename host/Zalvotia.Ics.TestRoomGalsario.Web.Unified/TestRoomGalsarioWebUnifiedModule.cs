using Microsoft.AspNetCore.Builder;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TestRoomGalsario.Web;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Unified;

/// <summary>
/// Runs the module on its own: its pages, services on SQLite and list API.
/// </summary>
[DependsOn(
    typeof(TestRoomGalsarioWebModule),
    typeof(TestRoomGalsarioApplicationModule),
    typeof(TestRoomGalsarioHttpApiModule)
    )]
public class TestRoomGalsarioWebUnifiedModule : AbpModule
{
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        var app = context.GetApplicationBuilder();
        app.UseStaticFiles();
        app.UseRouting();
        app.UseEndpoints(endpoints =>
        {
            endpoints.MapRazorPages();
            endpoints.MapControllers();
        });
    }
}
