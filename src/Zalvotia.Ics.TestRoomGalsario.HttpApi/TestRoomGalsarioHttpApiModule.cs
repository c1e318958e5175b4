/*
 * Adds this assembly as an MVC application part before services are configured, so its controller
 * is found.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomGalsario;

[DependsOn(
    typeof(TestRoomGalsarioApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule)
    )]
public class TestRoomGalsarioHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // IfNotExists keeps the part from being added twice when another module already added
            // it.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(TestRoomGalsarioHttpApiModule).Assembly);
        });
    }
}
