/*
 * Form model for editing a commission section, with the same fields and validation as the create
 * model. Name and Code are required, OrderNum is a plain int, and Remark is an optional three-row
 * text area. It carries no Id, because the edit modal keeps that in its own bound property.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection.ViewModels;

public class EditTestRoomCommissionSectionViewModel
{       /// <summary>
        /// 名称
        /// </summary>
        [Required]
        [Display(Name = "TestRoomCommissionSectionName")]
        public string Name { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        [Required]
        [Display(Name = "TestRoomCommissionSectionCode")]
        public string Code { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        [Display(Name = "TestRoomCommissionSectionOrderNum")]
        public int OrderNum { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [TextArea(Rows = 3)]
        [Display(Name = "TestRoomCommissionSectionRemark")]
        public string? Remark { get; set; }
}
