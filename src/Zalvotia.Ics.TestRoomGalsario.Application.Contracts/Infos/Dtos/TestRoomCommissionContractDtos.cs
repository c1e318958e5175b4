/*
 * The create shape holds a contract's name, code, order and remark; the update shape adds nothing,
 * and the read shape adds the Id.
 */
using System;

namespace Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;

public class CreateTestRoomCommissionContractDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int OrderNum { get; set; }
    public string Remark { get; set; }
}

public class UpdateTestRoomCommissionContractDto : CreateTestRoomCommissionContractDto
{
}

public class TestRoomCommissionContractDto : CreateTestRoomCommissionContractDto
{
    public Guid Id { get; set; }
}
