/*
 * Shapes for commission records: a field set that the forms post, an update shape adding samples,
 * a create shape adding three titles, a separate report shape, a read shape holding everything,
 * and a list filter. The services map these onto the commission entity, so the titles are set once
 * at creation, and later form edits leave them and the report fields as stored.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.TestRoomGalsario.Enums;

namespace Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

/// <summary>The commission fields that the create and edit forms post; the report fields are apart.</summary>
public class TestRoomCommissionFieldsDto
{
    public TestRoomCommissionType Type { get; set; }
    public string AcceptorSign { get; set; }
    public string AgencyAddress { get; set; }
    public string AgencyContactsPhone { get; set; }
    public string ConstructionCompany { get; set; }
    public string ContactsPhone { get; set; }
    /// <summary>
    /// Filled from the contract select on the form, and matched by contains in the commission list
    /// filter.
    /// </summary>
    public string ContractNumber { get; set; }
    public int DataType { get; set; }
    public string DisposalAfterInspection { get; set; }
    public string EntrustCompany { get; set; }
    /// <summary>
    /// Dates are kept as the text posted, so they compare as strings.
    /// </summary>
    public string EntrustDate { get; set; }
    public string EntrustNumber { get; set; }
    public string EntrustPerson { get; set; }
    public string EntrustSerialNumber { get; set; }
    public string JudgmentCriteria { get; set; }
    public string MortarType { get; set; }
    public string PrincipalPromise { get; set; }
    public string ProjectName { get; set; }
    public string ProjectNumber { get; set; }
    public string Remark { get; set; }
    public string ReportNumber { get; set; }
    public string SampleStatus { get; set; }
    public string SamplingCount { get; set; }
    public string SamplingDate { get; set; }
    public string SamplingLocation { get; set; }
    /// <summary>
    /// Posted from the section select on the form.
    /// </summary>
    public string SectionKey { get; set; }
    public string TestCategory { get; set; }
    public List<string> TestItem { get; set; }
    public string TesterPartyPromise { get; set; }
    public string TestingBasis { get; set; }
    public string WitnessCompany { get; set; }
    public string WitnessPerson { get; set; }
    public string WitnessSign { get; set; }
    public string MortarCompanyName { get; set; }
    /// <summary>
    /// A null FilePath or FileName on update keeps the stored value, because the mapping skips null
    /// ones.
    /// </summary>
    public string FilePath { get; set; }
    public string FileName { get; set; }
}

/// <summary>
/// Update shape. A null SampleInfoList counts as no samples, so saving with it drops every stored
/// sample.
/// </summary>
public class UpdateTestRoomCommissionDto : TestRoomCommissionFieldsDto
{
    public List<CreateUpdateTestRoomCommissionSampleInfoDto> SampleInfoList { get; set; }
}

/// <summary>
/// Adds the titles that only creation sets; UpdateAsync takes the parent type, so these are never
/// changed by an edit.
/// </summary>
public class CreateTestRoomCommissionDto : UpdateTestRoomCommissionDto
{
    public string TestCompanyName { get; set; }
    public string EntrustTitle { get; set; }
    public string SampleTitle { get; set; }
}

/// <summary>
/// Written only by UpdateReportAsync; a null ReportFilePath or ReportFileName keeps the stored one.
/// </summary>
public class UpdateReportTestRoomCommissionDto
{
    public string SubmissionSign { get; set; }
    public string TestDate { get; set; }
    public string IssuanceDate { get; set; }
    public string TestConclusion { get; set; }
    public string TestEquipment { get; set; }
    public string ReportFilePath { get; set; }
    public string ReportFileName { get; set; }
}

public class TestRoomCommissionDto : TestRoomCommissionFieldsDto
{
    public Guid Id { get; set; }
    /// <summary>The shown record's id, as the report views read it.</summary>
    public Guid WebCRUDId => Id;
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
    /// <summary>
    /// Samples in OrderNum order, as the commission query includes them.
    /// </summary>
    public List<TestRoomCommissionSampleInfoDto> SampleInfoList { get; set; }
}

/// <summary>
/// Both members match by contains; leaving both empty lists every commission, ordered by
/// EntrustNumber.
/// </summary>
public class TestRoomCommissionFilterDto
{
    public string ContractNumber { get; set; }
    public string EntrustNumber { get; set; }
}
