/*
 * Form model for creating a commission section. Name and Code are required by data annotations,
 * and OrderNum is a plain int that stays 0 when nothing is bound. Remark is optional and rendered
 * as a three-row text area. The create modal binds it on POST and maps it onto the create DTO.
 */
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection.ViewModels;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionSection.ViewModels
{
    public class CreateTestRoomCommissionSectionViewModel
    {
        /// <summary>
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
}
