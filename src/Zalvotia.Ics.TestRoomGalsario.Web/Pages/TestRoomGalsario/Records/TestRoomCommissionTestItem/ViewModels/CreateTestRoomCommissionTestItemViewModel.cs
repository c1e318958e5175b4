/*
 * Form model for creating a test item with a type, a name and an order number, mapped one to one
 * onto the create DTO.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem.ViewModels;

public class CreateTestRoomCommissionTestItemViewModel
{
    [Display(Name = "TestRoomCommissionTestItemType")]
    public TestRoomCommissionType Type { get; set; }
    [Display(Name = "TestRoomCommissionTestItemName")]
    public string Name { get; set; }
    /// <summary>
    /// OrderNum is a non-nullable int, so it binds as 0 when the field is absent.
    /// </summary>
    [Display(Name = "TestRoomCommissionTestItemOrderNum")]
    public int OrderNum { get; set; }
}
