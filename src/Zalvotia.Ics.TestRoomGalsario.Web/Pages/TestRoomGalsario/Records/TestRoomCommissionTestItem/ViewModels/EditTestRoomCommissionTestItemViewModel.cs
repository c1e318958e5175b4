/*
 * Form model for editing a test item. It has the same three fields as the create model and maps
 * onto the update DTO after a GET pre-fill.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem.ViewModels;

public class EditTestRoomCommissionTestItemViewModel
{
    [Display(Name = "TestRoomCommissionTestItemType")]
    public TestRoomCommissionType Type { get; set; }
    [Display(Name = "TestRoomCommissionTestItemName")]
    public string Name { get; set; }
    [Display(Name = "TestRoomCommissionTestItemOrderNum")]
    public int OrderNum { get; set; }
}
