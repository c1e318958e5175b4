/*
 * Checks the main menu rendered on the home page, showing its group header and one link for each
 * granted permission in a fixed order. When a case refuses permissions, a derived host is built
 * with WithWebHostBuilder that registers a RefusingChecker in place of the default checker.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

public class MenuTests : IClassFixture<HostFixture>
{
    private readonly HostFixture _host;

    public MenuTests(HostFixture host)
    {
        _host = host;
    }

    /// <summary>
    /// Grants every permission except the names given, which are compared by exact string equality.
    /// </summary>
    private class RefusingChecker : IPermissionChecker
    {
        private readonly string[] _refused;

        public RefusingChecker(params string[] refused)
        {
            _refused = refused;
        }

        public Task<bool> IsGrantedAsync(string name) => Task.FromResult(!_refused.Contains(name));
    }

    private async Task<string> MenuLinksAsync(params string[] refused)
    {
        // With nothing refused, the shared host and its default checker are used as they are.
        var factory = refused.Length == 0 ? _host : _host.WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddSingleton<IPermissionChecker>(new RefusingChecker(refused))));
        var html = await factory.CreateClient().GetStringAsync("/");
        var menu = Regex.Match(html, "<nav id=\"main-menu\">(.*?)</nav>", RegexOptions.Singleline).Groups[1].Value;
        // Flattens the menu to one string, in page order: the text of each span (the group header)
        // and the last path part of each link under /TestRoomGalsario/<area>/. Each match fills
        // only one of the two groups, so joining them yields just the part that matched.
        return string.Join(" ", Regex.Matches(menu, "<span>([^<]*)</span>|href=\"/TestRoomGalsario/[^/]+/([^\"]+)\"").Select(m => m.Groups[1].Value + m.Groups[2].Value));
    }

    [Fact]
    public async Task The_group_shows_each_granted_item_in_order_and_disappears_when_none_is()
    {
        Assert.Equal("试验室委托 TestRoomCommission TestRoomCommissionTestItem TestRoomCommissionSection TestRoomCommissionContract", await MenuLinksAsync());
        Assert.Equal("试验室委托 TestRoomCommission TestRoomCommissionSection TestRoomCommissionContract", await MenuLinksAsync("TestRoomGalsario.TestRoomCommissionTestItem"));
        // When all four items are refused, the group header disappears too, leaving an empty
        // string.
        Assert.Equal("", await MenuLinksAsync("TestRoomGalsario.TestRoomCommission", "TestRoomGalsario.TestRoomCommissionTestItem",
            "TestRoomGalsario.TestRoomCommissionSection", "TestRoomGalsario.TestRoomCommissionContract"));
    }
}
