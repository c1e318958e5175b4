/*
 * Builds this module's group in the main navigation menu. ConfigureMenuAsync acts only on the main
 * menu and passes it to ConfigureMainMenuAsync. That method creates a root item, adds one child
 * for each page whose permission the current user holds, and attaches the root only if at least
 * one child was added. Names from TestRoomGalsarioMenus serve both as item names and as the
 * permission names being checked.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Menus;

public class TestRoomGalsarioMenuContributor : IMenuContributor
{
  /// <summary>
  /// The framework calls this for each menu it builds, and every menu other than the main one is
  /// left unchanged.
  /// </summary>
  public async Task ConfigureMenuAsync(MenuConfigurationContext context)
  {
    if (context.Menu.Name == StandardMenus.Main)
    {
      await ConfigureMainMenuAsync(context);
    }
  }

  private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
  {
    // 本地化字符串对象
    var l = context.GetLocalizer<TestRoomGalsarioResource>();

    // 一级根目录菜单
    var group = new ApplicationMenuItem(
      TestRoomGalsarioMenus.Prefix,
      l["Menu:TestRoomGalsario"]
    );

    #region 二级目录

    // Each child is checked on its own, so a user sees only the granted pages; granting only
    // Section and Contract gives a group with two items.
    if (await context.IsGrantedAsync(TestRoomGalsarioMenus.TestRoomCommission))
    {
      group.AddItem(new ApplicationMenuItem(
        TestRoomGalsarioMenus.TestRoomCommission,
        l["Menu:TestRoomCommission"],
        url: "/TestRoomGalsario/Records/TestRoomCommission"
      ));
    }

    if (await context.IsGrantedAsync(TestRoomGalsarioMenus.TestRoomCommissionTestItem))
    {
      group.AddItem(new ApplicationMenuItem(
        TestRoomGalsarioMenus.TestRoomCommissionTestItem,
        l["Menu:TestRoomCommissionTestItem"],
        url: "/TestRoomGalsario/Records/TestRoomCommissionTestItem"
        ));
        }

    if (await context.IsGrantedAsync(TestRoomGalsarioMenus.TestRoomCommissionSection))
    {
      group.AddItem(new ApplicationMenuItem(
        TestRoomGalsarioMenus.TestRoomCommissionSection,
        l["Menu:TestRoomCommissionSection"],
        url: "/TestRoomGalsario/Infos/TestRoomCommissionSection"
      ));
    }

    if (await context.IsGrantedAsync(TestRoomGalsarioMenus.TestRoomCommissionContract))
    {
      group.AddItem(new ApplicationMenuItem(
        TestRoomGalsarioMenus.TestRoomCommissionContract,
        l["Menu:TestRoomCommissionContract"],
        url: "/TestRoomGalsario/Infos/TestRoomCommissionContract"
      ));
    }

    #endregion

    //判断一级目录是否为空，若不为空添加
    if (group.Items.Count > 0)
    {
      // Skipping an empty group keeps a heading with no children out of the main menu when nothing
      // is granted.
      context.Menu.AddItem(group);
    }
  }
}
