/*
 * Holds the form fields shared by commission create and edit pages. Each property carries a
 * Display name key, and the date fields stay strings, so binding does no date parsing.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;

/// <summary>
/// EntrustNumber is the only field marked Required, so a post that leaves any other field empty
/// still passes model validation.
/// </summary>
public class BaseTestRoomCommissionViewModel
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
    /// The contract dropdown options come from a property named ContractList on the page model; the
    /// name must match it exactly.
    /// </summary>
    [SelectItems("ContractList")]
    [Display(Name = "TestRoomCommissionContractNumber")]
    public virtual string ContractNumber { get; set; }
    /// <summary>
    /// DataType is a plain int, distinct from the enum Type further down.
    /// </summary>
    [Display(Name = "TestRoomCommissionDataType")]
    public int DataType { get; set; }
    [Display(Name = "TestRoomCommissionDisposalAfterInspection")]
    public string DisposalAfterInspection { get; set; }
    [Display(Name = "TestRoomCommissionEntrustCompany")]
    public string EntrustCompany { get; set; }
    /// <summary>
    /// The Date data type makes the field render as a date input, but the value binds as whatever
    /// text the browser sends.
    /// </summary>
    [Display(Name = "TestRoomCommissionEntrustDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string EntrustDate { get; set; }
    /// <summary>
    /// Required rejects a null or empty entrust number during model validation.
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
    [Display(Name = "TestRoomCommissionSamplingDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string SamplingDate { get; set; }
    [Display(Name = "TestRoomCommissionSamplingLocation")]
    public string SamplingLocation { get; set; }
    [Display(Name = "TestRoomCommissionSectionKey")]
    public string SectionKey { get; set; }
    [Display(Name = "TestRoomCommissionSubmissionSign")]
    public string SubmissionSign { get; set; }
    [Display(Name = "TestRoomCommissionTestCategory")]
    public string TestCategory { get; set; }
    /// <summary>
    /// Selected test items arrive as a list of strings, one per chosen entry, and the list stays
    /// null when none are posted.
    /// </summary>
    [Display(Name = "TestRoomCommissionTestItem")]
    public List<string> TestItem { get; set; }
    [Display(Name = "TestRoomCommissionTesterPartyPromise")]
    public string TesterPartyPromise { get; set; }
    [Display(Name = "TestRoomCommissionTestingBasis")]
    public string TestingBasis  { get; set; }
    [Display(Name = "TestRoomCommissionWitnessCompany")]
    public string WitnessCompany { get; set; }
    [Display(Name = "TestRoomCommissionWitnessPerson")]
    public string WitnessPerson { get; set; }
    [Display(Name = "TestRoomCommissionWitnessSign")]
    public string WitnessSign { get; set; }
    [Display(Name = "TestRoomCommissionMortarCompanyName")]
    public string MortarCompanyName { get; set; }
    /// <summary>
    /// Type is written as a hidden field, so it must be rendered in the form for its value to
    /// survive a post.
    /// </summary>
    [HiddenInput]
    [Display(Name = "TestRoomCommissionType")]
    public TestRoomCommissionType Type { get; set; }
    /// <summary>
    /// TestDate, TestEquipment, IssuanceDate, TestConclusion and the two report-file fields are the
    /// values that EditReportModal copies into its update DTO.
    /// </summary>
    [Display(Name = "TestRoomCommissionTestDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string TestDate { get; set; }
    [Display(Name = "TestRoomCommissionTestEquipment")]
    public string TestEquipment { get; set; }
    [Display(Name = "TestRoomCommissionIssuanceDate")]
    [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    public string IssuanceDate { get; set; }
    [Display(Name = "TestRoomCommissionTestConclusion")]
    public string TestConclusion { get; set; }
    /// <summary>
    /// The nested sample rows have no Display name and bind as an indexed list.
    /// </summary>
    public List<CreateEditTestRoomCommissionSampleInfoViewModel> SampleInfoList { get; set; }
    /// <summary>
    /// FilePath and FileName are a separate pair from the report file pair below, and the report
    /// editor never reads or writes them.
    /// </summary>
    [Display(Name = "TestRoomCommissionFilePath")]
    public string FilePath { get; set; }
    [Display(Name = "TestRoomCommissionFileName")]
    public string FileName { get; set; }
    /// <summary>
    /// The report editor fills ReportFilePath with the stored name "report_{Id}.{extension}" when a
    /// file is uploaded.
    /// </summary>
    [Display(Name = "TestRoomCommissionReportFilePath")]
    public string ReportFilePath { get; set; }
    /// <summary>
    /// ReportFileName keeps the uploaded file's name exactly as the client sent it.
    /// </summary>
    [Display(Name = "TestRoomCommissionReportFileName")]
    public string ReportFileName { get; set; }
}
