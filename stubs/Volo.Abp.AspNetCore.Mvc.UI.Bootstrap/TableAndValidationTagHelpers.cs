// Stand-in for the ABP framework's table and validation tag helpers (Volo.Abp.AspNetCore.Mvc.UI.Bootstrap).
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table
{
    /// <summary>abp-table-style="x" on a row gives it the class table-x.</summary>
    [HtmlTargetElement("tr")]
    public class AbpTableStyleTagHelper : TagHelper
    {
        /// <summary>
        /// This stub takes a plain string, so any text becomes a class. In ABP the attribute takes
        /// an AbpTableStyle value, and the helper also applies to td cells.
        /// </summary>
        [HtmlAttributeName("abp-table-style")]
        public string TableStyle { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            if (!string.IsNullOrEmpty(TableStyle))
            {
                output.AddClass("table-" + TableStyle, System.Text.Encodings.Web.HtmlEncoder.Default);
            }
        }
    }

    /// <summary>A header cell without a scope heads its row.</summary>
    [HtmlTargetElement("th")]
    public class AbpTableHeadScopeTagHelper : TagHelper
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            if (!output.Attributes.ContainsName("scope"))
            {
                output.Attributes.SetAttribute("scope", "row");
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    /// <summary>The label of a [Required] member ends with a red star.</summary>
    [HtmlTargetElement("label", Attributes = "asp-for")]
    public class AbpValidationAttributeTagHelper : TagHelper
    {
        [HtmlAttributeName("asp-for")]
        public ModelExpression AspFor { get; set; }

        public override int Order => 1;

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            var attributes = (AspFor.Metadata as DefaultModelMetadata)?.Attributes.PropertyAttributes;
            if (attributes != null && attributes.OfType<RequiredAttribute>().Any())
            {
                output.PostContent.AppendHtml(" <span class=\"text-danger\">*</span>");
            }
        }
    }
}
