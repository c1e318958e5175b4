/*
 * Backs the section list page. The GET handler does no work, and the nested filter type describes
 * optional search fields for name, code, order number and remark, each shown as a small form
 * control.
 */
using Zalvotia.Ics.TestRoomGalsario.Infos.Dtos;
using Zalvotia.Ics.TestRoomGalsario.Permissions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection;

public class IndexModel : TestRoomGalsarioPageModel
{
    /// <summary>
    /// Has no BindProperty, so model binding does not fill it from the request, and the GET handler
    /// does not set it either.
    /// </summary>
    public TestRoomCommissionSectionFilterInput TestRoomCommissionSectionFilter { get; set; }
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
    /// <summary>
    /// Every field is nullable, OrderNum included, so each can be left blank in the filter form and
    /// binds as null.
    /// </summary>
    public class TestRoomCommissionSectionFilterInput
    {
        /// <summary>
        /// 名称
        /// </summary>
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "TestRoomCommissionSectionName")]
        public string? Name { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "TestRoomCommissionSectionCode")]
        public string? Code { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "TestRoomCommissionSectionOrderNum")]
        public int? OrderNum { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "TestRoomCommissionSectionRemark")]
        public string? Remark { get; set; }

    }
}
