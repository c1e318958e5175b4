/*
 * Extends the edit view model with three extra labelled text fields used only when creating a
 * commission: a test company name and two titles.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionSampleInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;

public class CreateTestRoomCommissionViewModel: EditTestRoomCommissionViewModel
{
    [Display(Name = "TestRoomCommissionTestCompanyName")]
    public string TestCompanyName { get; set; }
    [Display(Name = "TestRoomCommissionEntrustTitle")]
    public string EntrustTitle { get; set; }
    [Display(Name = "TestRoomCommissionSampleTitle")]
    public string SampleTitle { get; set; }
}
