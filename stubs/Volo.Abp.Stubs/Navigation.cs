// Stand-in for the ABP framework's navigation and permission checking (Volo.Abp.UI.Navigation,
// Volo.Abp.Authorization): menus built by running the contributors. Sign-in and permission
// management are host services not rebuilt here: the stand-in checker grants every permission.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Authorization.Permissions;

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionChecker
    {
        Task<bool> IsGrantedAsync(string name);
    }

    /// <summary>The signed-in user is taken to be the administrator.</summary>
    public class AlwaysAllowPermissionChecker : IPermissionChecker
    {
        /// <summary>
        /// This stub grants every permission name to every caller, whereas ABP's permission checker
        /// looks up the grants of the current user.
        /// </summary>
        public Task<bool> IsGrantedAsync(string name) => Task.FromResult(true);
    }
}

namespace Volo.Abp.UI.Navigation
{
    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public class ApplicationMenuItem
    {
        public string Name { get; }
        public string DisplayName { get; }
        public string Url { get; }
        public List<ApplicationMenuItem> Items { get; } = new();

        public ApplicationMenuItem(string name, string displayName, string url = null)
        {
            Name = name;
            DisplayName = displayName;
            Url = url;
        }

        public ApplicationMenuItem AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
            return this;
        }
    }

    public class ApplicationMenu : ApplicationMenuItem
    {
        public ApplicationMenu(string name) : base(name, name)
        {
        }
    }

    public class MenuConfigurationContext
    {
        public ApplicationMenu Menu { get; }
        public IServiceProvider ServiceProvider { get; }

        public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
        {
            Menu = menu;
            ServiceProvider = serviceProvider;
        }

        public IStringLocalizer GetLocalizer<T>() => ServiceProvider.GetRequiredService<IStringLocalizer<T>>();

        public Task<bool> IsGrantedAsync(string name) => ServiceProvider.GetRequiredService<IPermissionChecker>().IsGrantedAsync(name);
    }

    public interface IMenuManager
    {
        Task<ApplicationMenu> GetAsync(string name);
    }

    public class MenuManager : IMenuManager
    {
        private readonly AbpNavigationOptions _options;
        private readonly IServiceProvider _serviceProvider;

        public MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider)
        {
            _options = options.Value;
            _serviceProvider = serviceProvider;
        }

        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            var context = new MenuConfigurationContext(menu, _serviceProvider);
            foreach (var contributor in _options.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context);
            }
            return menu;
        }
    }
}
