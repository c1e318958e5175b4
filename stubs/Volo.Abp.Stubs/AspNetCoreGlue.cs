// Stand-in for the ABP framework's ASP.NET Core integration (Volo.Abp.AspNetCore, .Mvc): starting
// the module application from a WebApplicationBuilder, and the helpers the modules call.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.DependencyInjection;

namespace Microsoft.AspNetCore.Builder
{
    public static class AbpApplicationBuilderExtensions
    {
        public static Task<IAbpApplicationWithExternalServiceProvider> AddApplicationAsync<TStartupModule>(this WebApplicationBuilder builder)
            where TStartupModule : Volo.Abp.Modularity.IAbpModule
        {
            return builder.Services.AddApplicationAsync<TStartupModule>(options =>
            {
                options.Services.ReplaceConfiguration(builder.Configuration);
                options.Environment = builder.Environment.EnvironmentName;
            });
        }

        /// <summary>
        /// Unlike ABP's version, this only sets the application builder accessor and initializes
        /// the modules. It registers nothing on the host's stopping or stopped events, so the
        /// module application is never shut down or disposed through it.
        /// </summary>
        public static async Task InitializeApplicationAsync(this IApplicationBuilder app)
        {
            app.ApplicationServices.GetRequiredService<ObjectAccessor<IApplicationBuilder>>().Value = app;
            await app.ApplicationServices.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.ApplicationServices);
        }
    }
}

namespace Volo.Abp
{
    public static class AbpApplicationInitializationContextExtensions
    {
        public static IApplicationBuilder GetApplicationBuilder(this ApplicationInitializationContext context)
        {
            return context.ServiceProvider.GetRequiredService<ObjectAccessor<IApplicationBuilder>>().Value;
        }

        public static IWebHostEnvironment GetEnvironment(this ApplicationInitializationContext context)
        {
            return context.ServiceProvider.GetRequiredService<IWebHostEnvironment>();
        }
    }
}

namespace Microsoft.AspNetCore.Http
{
    public static class AbpFormFileExtensions
    {
        public static async Task<byte[]> GetAllBytesAsync(this IFormFile file)
        {
            using var stream = new MemoryStream();
            await file.CopyToAsync(stream);
            return stream.ToArray();
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, System.Reflection.Assembly assembly)
        {
            if (builder.PartManager.ApplicationParts.OfType<AssemblyPart>().All(p => p.Assembly != assembly))
            {
                builder.AddApplicationPart(assembly);
            }
        }
    }
}
