#pragma warning disable CS1591


namespace AspNetCoreGeneratedDocument
{
    using System.Linq;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;

    internal sealed partial class Pages_TestRoomGalsario_Records_TestRoomCommission_PartialReport_SJKYQDJCWTD : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<EditTestRoomCommissionViewModel>
    {
        private void WriteDetectionResultCells(TestRoomCommissionTrialOfProjectInfoCalibrationCreateViewModel item, string paraindex)
        {
            WriteLiteral("\r\n        <td>\r\n            ");
            Write(GetDetectionResult(item, "PHZH", paraindex));
            WriteLiteral("\r\n        </td>\r\n        <td>\r\n            ");
            Write(GetDetectionResult(item, "KYQD", paraindex));
            WriteLiteral("\r\n        </td>\r\n    ");
        }

        LocalizedHtmlString GetDetectionResult(TestRoomCommissionTrialOfProjectInfoCalibrationCreateViewModel item, string paramname, string paraindex)
        {
            return Localizer[item.Details.FirstOrDefault(x => x.Value == "PPDJCWT" && x.PARAMINDEX == paraindex && x.PARAMNAME == paramname).RESULTS];
        }
    }
}
#pragma warning restore 1591
