// Stand-in for the ABP framework's abp-input tag helper: a hidden input for [HiddenInput] members,
// else the localized Display name as label, then a textarea ([TextArea]) or the usual input, and
// the validation message.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

[HtmlTargetElement("abp-input", TagStructure = TagStructure.WithoutEndTag)]
public class AbpInputTagHelper : TagHelper
{
    private readonly IHtmlGenerator _generator;

    public AbpInputTagHelper(IHtmlGenerator generator)
    {
        _generator = generator;
    }

    /// <summary>
    /// Only asp-for is bound here. The ABP helper also takes attributes such as label, disabled and
    /// readonly, but this stub drops every other attribute when it clears the tag name.
    /// </summary>
    [HtmlAttributeName("asp-for")]
    public ModelExpression AspFor { get; set; }

    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    public override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        var explorer = AspFor.ModelExplorer;
        var metadata = AspFor.Metadata;
        output.TagName = null;
        if (metadata.TemplateHint == "HiddenInput")
        {
            output.Content.SetHtmlContent(_generator.GenerateHidden(ViewContext, explorer, AspFor.Name, explorer.Model, false, null));
            return Task.CompletedTask;
        }

        var attributes = (metadata as DefaultModelMetadata)?.Attributes.PropertyAttributes ?? Array.Empty<object>();
        var size = attributes.OfType<FormControlSize>().FirstOrDefault()?.Size;
        var css = size == AbpFormControlSize.Small ? "form-control form-control-sm" : "form-control";
        var textArea = attributes.OfType<TextArea>().FirstOrDefault();
        var type = metadata.UnderlyingOrModelType;
        TagBuilder field;
        if (textArea != null)
        {
            field = _generator.GenerateTextArea(ViewContext, explorer, AspFor.Name, textArea.Rows, 0, new { @class = css });
        }
        else if (type == typeof(bool))
        {
            field = _generator.GenerateCheckBox(ViewContext, explorer, AspFor.Name, null, new { @class = "form-check-input" });
        }
        else
        {
            var inputType = metadata.DataTypeName == "Date" ? "date" : type == typeof(int) ? "number" : "text";
            field = _generator.GenerateTextBox(ViewContext, explorer, AspFor.Name, explorer.Model, null, new { @class = css, type = inputType });
        }

        output.Content.AppendHtml("<div class=\"mb-2\">");
        output.Content.AppendHtml(_generator.GenerateLabel(ViewContext, explorer, AspFor.Name, null, new { @class = "form-label" }));
        output.Content.AppendHtml(field);
        output.Content.AppendHtml(_generator.GenerateValidationMessage(ViewContext, explorer, AspFor.Name, null, "span", new { @class = "text-danger" }));
        output.Content.AppendHtml("</div>");
        return Task.CompletedTask;
    }
}
