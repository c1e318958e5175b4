using System;
using System.Collections.Generic;
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Entities;

// Each entity stores the fields its create DTO carries, plus its key and relations.

public class TestRoomCommissionContract : CreateTestRoomCommissionContractDto
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionSection : CreateTestRoomCommissionSectionDto
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionTestItem : CreateTestRoomCommissionTestItemDto
{
    public Guid Id { get; set; }
}

/// <summary>
/// A sample record; samples created from the sample pages belong to no commission.
/// </summary>
public class TestRoomCommissionSampleInfo : CreateUpdateTestRoomCommissionSampleInfoDto
{
    public Guid Id { get; set; }
    public Guid? CommissionId { get; set; }
}

public class TestRoomCommission : TestRoomCommissionFieldsDto
{
    public Guid Id { get; set; }
    public string TestCompanyName { get; set; }
    public string EntrustTitle { get; set; }
    public string SampleTitle { get; set; }
    public string SubmissionSign { get; set; }
    public string TestDate { get; set; }
    public string IssuanceDate { get; set; }
    public string TestConclusion { get; set; }
    public string TestEquipment { get; set; }
    public string ReportFilePath { get; set; }
    public string ReportFileName { get; set; }
    public List<TestRoomCommissionSampleInfo> SampleInfoList { get; set; } = new();
}
