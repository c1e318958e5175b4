namespace Zalvotia.Ics.TestRoomGalsario.Localization;

/// <summary>
/// The module's texts, in TestRoomGalsarioResource.resx beside this file.
/// </summary>
public class TestRoomGalsarioResource
{
}
