// Stand-in for the ABP framework's object mapping (Volo.Abp.ObjectMapping, Volo.Abp.AutoMapper):
// one AutoMapper configuration built from the profiles of the assemblies added to AbpAutoMapperOptions.
using System.Linq;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AutoMapperObjectMapper : IObjectMapper
    {
        private readonly IMapper _mapper;

        public AutoMapperObjectMapper(IOptions<AbpAutoMapperOptions> options)
        {
            var maps = options.Value.Maps;
            foreach (var validated in maps.Where(m => m.Value))
            {
                new MapperConfiguration(cfg => cfg.AddMaps(validated.Key)).AssertConfigurationIsValid();
            }
            _mapper = new MapperConfiguration(cfg => cfg.AddMaps(maps.Keys)).CreateMapper();
        }

        public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => _mapper.Map(source, destination);
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
        {
            // The TContext argument is ignored: this stub registers the one shared IObjectMapper
            // as a singleton, whereas ABP registers a mapper for the given context type.
            services.TryAddSingleton<IObjectMapper, AutoMapperObjectMapper>();
            return services;
        }
    }
}
