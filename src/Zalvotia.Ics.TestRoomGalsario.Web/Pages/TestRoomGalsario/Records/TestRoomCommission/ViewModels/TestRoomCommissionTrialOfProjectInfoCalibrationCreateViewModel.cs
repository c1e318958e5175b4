using System.Collections.Generic;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;

/// <summary>
/// A calibration record of a trial project: its result rows, each named by PARAMNAME and PARAMINDEX.
/// </summary>
public class TestRoomCommissionTrialOfProjectInfoCalibrationCreateViewModel
{
    public List<TestRoomCommissionTrialOfProjectInfoCalibrationDetailViewModel> Details { get; set; }
}

public class TestRoomCommissionTrialOfProjectInfoCalibrationDetailViewModel
{
    public string Value { get; set; }
    public string PARAMINDEX { get; set; }
    public string PARAMNAME { get; set; }
    public string RESULTS { get; set; }
}
