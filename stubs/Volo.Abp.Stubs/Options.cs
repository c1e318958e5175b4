// Stand-ins for ABP framework option classes and DTO types that the module calls: data-annotation
// localization, AutoMapper maps, embedded virtual files, and list results.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        /// <summary>Display names of the types of an assembly are looked up in its resource.</summary>
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public Dictionary<Assembly, bool> Maps { get; } = new();

        /// <summary>Adds the profiles of the module's assembly; validate asserts them at start.</summary>
        public void AddMaps<TModule>(bool validate = false)
        {
            Maps[typeof(TModule).Assembly] = validate;
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<Assembly>
    {
        public void AddEmbedded<T>()
        {
            Add(typeof(T).Assembly);
        }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; }

        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }
    }
}
