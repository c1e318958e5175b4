/*
 * Serves the test item list page: GET does no work, and the nested filter only supplies the type
 * and name search fields for the view to render.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommissionTestItem
{
    public class IndexModel : TestRoomGalsarioPageModel
    {
        public TestRoomCommissionTestItemFilterInput TestRoomCommissionTestItemFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
        public class TestRoomCommissionTestItemFilterInput
        {
            [FormControlSize(AbpFormControlSize.Small)]
            [Display(Name = "TestRoomCommissionTestItemType")]
            public TestRoomCommissionType? Type { get; set; }
            [FormControlSize(AbpFormControlSize.Small)]
            [Display(Name = "TestRoomCommissionTestItemName")]
            public string Name { get; set; }
        }
    }
}
