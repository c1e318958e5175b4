/*
 * Configures the web layer as an ABP module. It depends on the base test-room web module, the
 * application contracts, the shared theme and AutoMapper. Before services are configured, it
 * registers data-annotation localization and adds its assembly as an MVC application part. It then
 * adds the menu contributor, embedded files and a validated AutoMapper object mapper. At startup
 * it adds a static-file middleware for two extra extensions.
 */
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Zalvotia.Ics.TestRoomGalsario.Web.Menus;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.TestRoomGalsario.Web;

[DependsOn(
    typeof(TestRoom.Web.TestRoomWebModule),
    typeof(TestRoomGalsarioApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
    )]

public class TestRoomGalsarioWebModule : AbpModule
{

    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Validation and display attributes on models in this assembly are localized with
        // TestRoomGalsarioResource.
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(TestRoomGalsarioResource),
                typeof(TestRoomGalsarioWebModule).Assembly
            );
        });
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The IfNotExists check keeps the assembly from being added twice, which would make
            // its pages and controllers discovered twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(TestRoomGalsarioWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new TestRoomGalsarioMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Embedded resources of this assembly, such as views and scripts, are exposed through
            // the virtual file system.
            options.FileSets.AddEmbedded<TestRoomGalsarioWebModule>();
        });

        // This registers an object mapper under the TestRoomGalsarioWebModule context, which is
        // the ObjectMapperContext the base page model selects.
        context.Services.AddAutoMapperObjectMapper<TestRoomGalsarioWebModule>();
        // With validate set to true, AutoMapper's configuration check runs on these maps, so an
        // unfilled destination member fails at startup rather than at mapping time.
        Configure<AbpAutoMapperOptions>(options =>
        {
            /* Add all mappings defined in the assembly of the TestRoomGalsarioWebModule class */
            options.AddMaps<TestRoomGalsarioWebModule>(validate: true);
        });

        Configure<Microsoft.AspNetCore.Mvc.RazorPages.RazorPagesOptions>(options =>
        {
          
        });
    }

    public override async Task OnApplicationInitializationAsync(ApplicationInitializationContext context)
    {
        var app = context.GetApplicationBuilder();
        var env = context.GetEnvironment();

        // A FileExtensionContentTypeProvider built from a dictionary knows only the given entries.
        // This middleware therefore serves .mjs as JavaScript and .ftl as plain text, and leaves
        // other extensions to later middleware.
        app.UseStaticFiles(new StaticFileOptions
        {
            ContentTypeProvider = new FileExtensionContentTypeProvider(
                new Dictionary<string, string>
                {
                    { ".mjs", "application/javascript" },
                    { ".ftl", "text/plain" }
                })
        });
    }
}
