/*
 * Defines the constant names that the menu contributor uses both for menu items and for its
 * permission checks. Each name is Prefix followed by a dot and a segment, so changing Prefix
 * changes every name at once.
 */
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Menus;

public class TestRoomGalsarioMenus
{
  /// <summary>
  /// Every menu and permission name below starts with this prefix, e.g.
  /// "TestRoomGalsario.TestRoomCommission".
  /// </summary>
  public const string Prefix = "TestRoomGalsario";

  public const string TestRoomCommission = Prefix + ".TestRoomCommission";
  
  public const string TestRoomCommissionSampleInfo = Prefix+ ".TestRoomCommissionSampleInfo";
  
  public const string TestRoomCommissionTestItem = Prefix + ".TestRoomCommissionTestItem";
  
  public const string TestRoomCommissionSection = Prefix + ".TestRoomCommissionSection";
  
  public const string TestRoomCommissionContract = Prefix + ".TestRoomCommissionContract";
}
