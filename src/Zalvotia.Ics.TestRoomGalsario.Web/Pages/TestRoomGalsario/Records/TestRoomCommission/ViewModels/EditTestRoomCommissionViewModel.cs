/*
 * Holds one commission's fields for the edit and report forms. The report modal fills it from a
 * TestRoomCommissionDto through the object mapper on get. On post it reads only SubmissionSign,
 * TestDate, IssuanceDate, TestConclusion, TestEquipment and the two report file fields. The class
 * does not derive from BaseTestRoomCommissionViewModel, so a field added there must also be added
 * here to reach the edit forms.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;

/// <summary>
/// Edit form; it mirrors the base model's fields but has no contract dropdown, so ContractNumber
/// renders as a plain input.
/// </summary>
public class EditTestRoomCommissionViewModel
{
    [Display(Name = "TestRoomCommissionAcceptorSign")]
    public string AcceptorSign { get; set; }
    [Display(Name = "TestRoomCommissionAgencyAddress")]
    public string AgencyAddress { get; set; }
    [Display(Name = "TestRoomCommissionAgencyContactsPhone")]
    public string AgencyContactsPhone { get; set; }
    [Display(Name = "TestRoomCommissionConstructionCompany")]
    public string ConstructionCompany { get; set; }
    [Display(Name = "TestRoomCommissionContactsPhone")]
    public string ContactsPhone { get; set; }
    /// <summary>
    /// ContractNumber is virtual, so a derived view model can override it and attach its own
    /// attributes.
    /// </summary>
    [Display(Name = "TestRoomCommissionContractNumber")]
    public virtual string ContractNumber { get; set; }
    /// <summary>
    /// An int named DataType shadows the attribute's enum inside this class.
    /// </summary>
    [Display(Name = "TestRoomCommissionDataType")]
    public int DataType { get; set; }
    [Display(Name = "TestRoomCommissionDisposalAfterInspection")]
    public string DisposalAfterInspection { get; set; }
    [Display(Name = "TestRoomCommissionEntrustCompany")]
    public string EntrustCompany { get; set; }
    /// <summary>
    /// The enum is written with its full namespace because, inside this class, a bare DataType.Date
    /// would resolve to the int property rather than the attribute's enum.
    /// </summary>
    [Display(Name = "TestRoomCommissionEntrustDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string EntrustDate { get; set; }
    /// <summary>
    /// Required here as well, so the report modal also needs a bound EntrustNumber to pass
    /// validation.
    /// </summary>
    [Required]
    [Display(Name = "TestRoomCommissionEntrustNumber")]
    public string EntrustNumber { get; set; }
    [Display(Name = "TestRoomCommissionEntrustPerson")]
    public string EntrustPerson { get; set; }
    [Display(Name = "TestRoomCommissionEntrustSerialNumber")]
    public string EntrustSerialNumber { get; set; }
    [Display(Name = "TestRoomCommissionJudgmentCriteria")]
    public string JudgmentCriteria { get; set; }
    [Display(Name = "TestRoomCommissionMortarType")]
    public string MortarType { get; set; }
    [Display(Name = "TestRoomCommissionPrincipalPromise")]
    public string PrincipalPromise { get; set; }
    [Display(Name = "TestRoomCommissionProjectName")]
    public string ProjectName { get; set; }
    [Display(Name = "TestRoomCommissionProjectNumber")]
    public string ProjectNumber { get; set; }
    [Display(Name = "TestRoomCommissionRemark")]
    public string Remark { get; set; }
    [Display(Name = "TestRoomCommissionReportNumber")]
    public string ReportNumber { get; set; }
    [Display(Name = "TestRoomCommissionSampleStatus")]
    public string SampleStatus { get; set; }
    [Display(Name = "TestRoomCommissionSamplingCount")]
    public string SamplingCount { get; set; }
    /// <summary>
    /// Like the other dates, this stays a string, so a malformed date binds without error.
    /// </summary>
    [Display(Name = "TestRoomCommissionSamplingDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string SamplingDate { get; set; }
    [Display(Name = "TestRoomCommissionSamplingLocation")]
    public string SamplingLocation { get; set; }
    [Display(Name = "TestRoomCommissionSectionKey")]
    public string SectionKey { get; set; }
    /// <summary>
    /// SubmissionSign is the only non-date, non-file field the report modal copies besides
    /// TestConclusion and TestEquipment.
    /// </summary>
    [Display(Name = "TestRoomCommissionSubmissionSign")]
    public string SubmissionSign { get; set; }
    [Display(Name = "TestRoomCommissionTestCategory")]
    public string TestCategory { get; set; }
    /// <summary>
    /// With no items selected, the posted list may bind as null; the report modal never reads it.
    /// </summary>
    [Display(Name = "TestRoomCommissionTestItem")]
    public List<string> TestItem { get; set; }
    [Display(Name = "TestRoomCommissionTesterPartyPromise")]
    public string TesterPartyPromise  { get; set; }
    [Display(Name = "TestRoomCommissionTestingBasis")]
    public string TestingBasis { get; set; }
    [Display(Name = "TestRoomCommissionWitnessCompany")]
    public string WitnessCompany { get; set; }
    [Display(Name = "TestRoomCommissionWitnessPerson")]
    public string WitnessPerson { get; set; }
    [Display(Name = "TestRoomCommissionWitnessSign")]
    public string WitnessSign { get; set; }
    [Display(Name = "TestRoomCommissionMortarCompanyName")]
    public string MortarCompanyName { get; set; }
    /// <summary>
    /// The hidden input posts the enum back unchanged, so the commission kind is kept without being
    /// editable.
    /// </summary>
    [HiddenInput]
    [Display(Name = "TestRoomCommissionType")]
    public TestRoomCommissionType Type { get; set; }
    /// <summary>
    /// TestDate and IssuanceDate are strings handed unchanged to the report update.
    /// </summary>
    [Display(Name = "TestRoomCommissionTestDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string TestDate { get; set; }
    /// <summary>
    /// Copied unchanged into the report update on post.
    /// </summary>
    [Display(Name = "TestRoomCommissionTestEquipment")]
    public string TestEquipment { get; set; }
    [Display(Name = "TestRoomCommissionIssuanceDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string IssuanceDate { get; set; }
    /// <summary>
    /// Copied unchanged into the report update on post.
    /// </summary>
    [Display(Name = "TestRoomCommissionTestConclusion")]
    public string TestConclusion { get; set; }
    /// <summary>
    /// This may be null after a post that carries no sample rows; FirstInfo guards against that.
    /// </summary>
    public List<CreateEditTestRoomCommissionSampleInfoViewModel> SampleInfoList { get; set; }
    /// <summary>
    /// The first sample, or an empty one, for the report views.
    /// </summary>
    public CreateEditTestRoomCommissionSampleInfoViewModel FirstInfo => SampleInfoList?.FirstOrDefault() ?? new CreateEditTestRoomCommissionSampleInfoViewModel();
    /// <summary>
    /// The shown record's id.
    /// </summary>
    public Guid WebCRUDId { get; set; }
    /// <summary>
    /// FilePath and FileName are separate from the report file fields, and the report modal leaves
    /// them untouched.
    /// </summary>
    [Display(Name = "TestRoomCommissionFilePath")]
    public string FilePath { get; set; }
    [Display(Name = "TestRoomCommissionFileName")]
    public string FileName { get; set; }
    /// <summary>
    /// Hidden report file fields that the report modal posts back when no file is uploaded.
    /// </summary>
    [Display(Name = "TestRoomCommissionReportFilePath")]
    public string ReportFilePath { get; set; }
    /// <summary>
    /// An upload replaces both report fields. For a file posted as "C:\docs\r.pdf", the path
    /// becomes "report_{Id}.pdf", while this name keeps the raw "C:\docs\r.pdf" exactly as the
    /// client sent it.
    /// </summary>
    [Display(Name = "TestRoomCommissionReportFileName")]
    public string ReportFileName { get; set; }
}
