/*
 * Serves the commission list page: its GET handler does no work, and the nested filter class only
 * supplies the labelled fields of the search form.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission
{
    public class IndexModel : TestRoomGalsarioPageModel
    {
        /// <summary>
        /// The filter has no binding attribute, so it is never filled from a request and serves
        /// only to render the small contract-number and entrust-number inputs.
        /// </summary>
        public TestRoomCommissionFilterInput TestRoomCommissionFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }

        public class TestRoomCommissionFilterInput
        {
            [FormControlSize(AbpFormControlSize.Small)]
            [Display(Name = "TestRoomCommissionContractNumber")]
            public string ContractNumber { get; set; }
            [FormControlSize(AbpFormControlSize.Small)]
            [Display(Name = "TestRoomCommissionEntrustNumber")]
            public string EntrustNumber { get; set; }
        }
    }
}
