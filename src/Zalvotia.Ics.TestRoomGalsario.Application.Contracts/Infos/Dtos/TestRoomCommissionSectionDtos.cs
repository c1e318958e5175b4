/*
 * Section records use the same create, update and read shapes as contracts, plus a list filter
 * whose member names must match the section entity's properties.
 */
using System;

namespace Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

public class CreateTestRoomCommissionSectionDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int OrderNum { get; set; }
    public string Remark { get; set; }
}

public class UpdateTestRoomCommissionSectionDto : CreateTestRoomCommissionSectionDto
{
}

public class TestRoomCommissionSectionDto : CreateTestRoomCommissionSectionDto
{
    public Guid Id { get; set; }
}

/// <summary>Text fields match by contains, OrderNum by equality; an empty field does not filter.</summary>
public class TestRoomCommissionSectionFilterDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    /// <summary>
    /// Nullable so an unset value stays null and is skipped; a plain int would be 0 and always
    /// filter by equality.
    /// </summary>
    public int? OrderNum { get; set; }
    public string Remark { get; set; }
}
