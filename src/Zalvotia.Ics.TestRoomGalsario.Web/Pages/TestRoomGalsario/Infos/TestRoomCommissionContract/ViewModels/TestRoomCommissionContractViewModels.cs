/*
 * Form models for creating and editing a contract record. Both classes carry the same four fields
 * with the same validation and display attributes. They are separate types, so a field added to
 * one does not appear on the other form.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract.ViewModels;

public class CreateTestRoomCommissionContractViewModel
{
    /// <summary>
    /// Required rejects null, and by default also rejects empty or whitespace-only strings, for
    /// Name and Code.
    /// </summary>
    [Required]
    [Display(Name = "TestRoomCommissionContractName")]
    public string Name { get; set; }

    [Required]   
    [Display(Name = "TestRoomCommissionContractCode")]
    public string Code { get; set; }

    [Required]
    [Display(Name = "TestRoomCommissionContractOrderNum")]
    public int OrderNum { get; set; }

    /// <summary>
    /// TextArea makes ABP's form tag helpers render this field as a three-row text area. Remark is
    /// nullable and has no Required, so it may be left blank.
    /// </summary>
    [TextArea(Rows = 3)]
    [Display(Name = "TestRoomCommissionContractRemark")]
    public string? Remark { get; set; }
}

/// <summary>
/// Mirrors the create model field for field, including every validation and display attribute.
/// </summary>
public class EditTestRoomCommissionContractViewModel
{
    [Required]
    [Display(Name = "TestRoomCommissionContractName")]
    public string Name { get; set; }

    [Required]   
    [Display(Name = "TestRoomCommissionContractCode")]
    public string Code { get; set; }

    [Required]
    [Display(Name = "TestRoomCommissionContractOrderNum")]
    public int OrderNum { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "TestRoomCommissionContractRemark")]
    public string? Remark { get; set; }
}
