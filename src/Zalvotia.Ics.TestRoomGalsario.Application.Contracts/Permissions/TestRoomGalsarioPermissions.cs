namespace Zalvotia.Ics.TestRoomGalsario.Permissions;

/// <summary>
/// Permission names; each equals the name of the menu item it shows.
/// </summary>
public static class TestRoomGalsarioPermissions
{
    public const string GroupName = "TestRoomGalsario";

    public const string TestRoomCommission = GroupName + ".TestRoomCommission";

    public const string TestRoomCommissionSampleInfo = GroupName + ".TestRoomCommissionSampleInfo";

    public const string TestRoomCommissionTestItem = GroupName + ".TestRoomCommissionTestItem";

    public const string TestRoomCommissionSection = GroupName + ".TestRoomCommissionSection";

    public const string TestRoomCommissionContract = GroupName + ".TestRoomCommissionContract";
}
