// Stand-ins for the ABP framework modules that the given modules depend on: the MVC wiring (with
// embedded files joined to the web root), the shared theme (menu manager, permission checker),
// AutoMapper, and the program's base web module, which is not in this repository.
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.DataAnnotations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.WebEncoders;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.AutoMapper;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc
{
    /// <summary>MVC with Razor Pages, view and data-annotation localization, and the pre-configured builder actions.</summary>
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddObjectAccessor<IApplicationBuilder>();
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            var mvcBuilder = context.Services.AddMvc()
                .AddViewLocalization()
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly) ?? type));
            mvcBuilder.AddApplicationPartIfNotExists(typeof(AbpAspNetCoreMvcModule).Assembly);
            context.Services.Configure<WebEncoderOptions>(options => options.TextEncoderSettings = new TextEncoderSettings(UnicodeRanges.All));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }

        /// <summary>The embedded files of the registered assemblies join the web root.</summary>
        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            var environment = context.GetEnvironment();
            var fileSets = context.ServiceProvider.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
            environment.WebRootFileProvider = new CompositeFileProvider(
                new[] { environment.WebRootFileProvider }.Concat(fileSets.Select(assembly => new ManifestEmbeddedFileProvider(assembly))));
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    [DependsOn(typeof(AbpAspNetCoreMvcModule))]
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.TryAddSingleton<IPermissionChecker, AlwaysAllowPermissionChecker>();
            context.Services.AddTransient<IMenuManager, MenuManager>();
            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpAspNetCoreMvcUiThemeSharedModule>());
        }
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : AbpModule
    {
        /// <summary>Builds the mapping configuration at start, so that validated maps fail early.</summary>
        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetService<IObjectMapper>();
        }
    }
}

namespace Zalvotia.Ics.TestRoom.Web
{
    /// <summary>Stand-in for the program's base web module, which hosts this module.</summary>
    public class TestRoomWebModule : AbpModule
    {
    }
}
