/*
 * Test item shapes: name, commission type and order, a read shape adding Id, and a list filter.
 */
using System;
using Zalvotia.Ics.TestRoomGalsario.Enums;

namespace Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

public class CreateTestRoomCommissionTestItemDto
{
    public TestRoomCommissionType Type { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
}

public class UpdateTestRoomCommissionTestItemDto : CreateTestRoomCommissionTestItemDto
{
}

public class TestRoomCommissionTestItemDto : CreateTestRoomCommissionTestItemDto
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionTestItemFilterDto
{
    /// <summary>
    /// Nullable so an unset type does not filter; a plain enum would always match its zero member.
    /// </summary>
    public TestRoomCommissionType? Type { get; set; }
    public string Name { get; set; }
}
