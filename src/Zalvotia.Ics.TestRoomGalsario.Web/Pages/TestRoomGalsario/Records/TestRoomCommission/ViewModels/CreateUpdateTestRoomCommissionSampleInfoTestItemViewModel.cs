/*
 * Carries one test item for a sample record, linked by InfoId, with its code, name and a list of
 * classification DTOs used directly from the application layer.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;
using Microsoft.AspNetCore.Mvc;


namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;

public class CreateUpdateTestRoomCommissionSampleInfoTestItemViewModel
{
    public Guid InfoId { get; set; }
    public string TestItemCode { get; set; }
    public string TestItemName { get; set; }
    public List<TestRoomCommissionTestClassificationDto> TestClassificationList { get; set; }
}
