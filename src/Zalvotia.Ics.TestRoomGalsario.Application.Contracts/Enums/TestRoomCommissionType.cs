namespace Zalvotia.Ics.TestRoomGalsario.Enums;

/// <summary>
/// The kind of a commission form; each member has its Partial_{Type} and PartialReport_{Type} view.
/// </summary>
public enum TestRoomCommissionType
{
    GJYCLJCWTD,
    SJKYQDJCWTD,
    ActiveArbitration
}
