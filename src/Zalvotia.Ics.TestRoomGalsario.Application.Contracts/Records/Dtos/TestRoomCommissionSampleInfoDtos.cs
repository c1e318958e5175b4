/*
 * Sample shapes: descriptive text fields shared with the sample list filter, a create and update
 * shape adding order, size, source and nested test items, and a read shape adding Id. Each test
 * item carries its classification rows, and the items and rows are stored inside the sample row as
 * JSON.
 */
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

public class CreateUpdateTestRoomCommissionSampleInfoDto : TestRoomCommissionSampleInfoFieldsDto
{
    /// <summary>
    /// Identifies the sample within its commission when the commission is updated; posted and
    /// stored samples are matched on it.
    /// </summary>
    public int OrderNum { get; set; }
    public string Size { get; set; }
    /// <summary>样品来源</summary>
    public string Methods { get; set; }
    /// <summary>
    /// On update, null leaves the stored items unchanged, while an empty list replaces them with
    /// none.
    /// </summary>
    public List<TestRoomCommissionSampleInfoTestItemDto> TestItemList { get; set; }
}

/// <summary>
/// Read shape; Id is the sample's key, the one GetAsync and UpdateAsync take.
/// </summary>
public class TestRoomCommissionSampleInfoDto : CreateUpdateTestRoomCommissionSampleInfoDto
{
    public Guid Id { get; set; }
}

public class TestRoomCommissionSampleInfoTestItemDto
{
    public Guid InfoId { get; set; }
    public string TestItemCode { get; set; }
    public string TestItemName { get; set; }
    /// <summary>
    /// Nested in the item, so it goes into the same JSON value as the item.
    /// </summary>
    public List<TestRoomCommissionTestClassificationDto> TestClassificationList { get; set; }
}

/// <summary>
/// One classification row of a test item; every value in it is text.
/// </summary>
public class TestRoomCommissionTestClassificationDto
{
    public string Code { get; set; }
    public string TestClassification { get; set; }
    public string StandardRequirements { get; set; }
    public string DetectionResult { get; set; }
    public string SingleItemJudgment { get; set; }
    public string Coefficient { get; set; }
}

/// <summary>
/// A sample's descriptive text fields; the sample list filters by them too, each by contains when given.
/// </summary>
public class TestRoomCommissionSampleInfoFieldsDto
{
    public string AgeGroup { get; set; }
    public string BreedGrade { get; set; }
    public string CementStrengthLevel { get; set; }
    public string Consistency { get; set; }
    public string DateManufacture { get; set; }
    public string DesignLevel { get; set; }
    public string EngineeringStructuralPart { get; set; }
    public string FactoryBatchNumber { get; set; }
    public string FurnaceNumber { get; set; }
    public string MaintenanceMethod { get; set; }
    public string MixProportion { get; set; }
    public string PressureSurfaceLength { get; set; }
    public string ProductionCompany { get; set; }
    public string RepresentNumber { get; set; }
    public string SampleAmount { get; set; }
    public string SampleMark { get; set; }
    public string SampleName { get; set; }
    public string SampleNumber { get; set; }
    public string SampleSpecifications { get; set; }
    public string SampleType { get; set; }
    public string SandFinenessDegree { get; set; }
    public string Slump { get; set; }
    public string StoneTypeParticleSize { get; set; }
    public string WeldingMethod { get; set; }
}
