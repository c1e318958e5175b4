// Stand-in for the ABP framework's form attributes (Volo.Abp.AspNetCore.Mvc.UI.Bootstrap): plain
// markers that AbpInputTagHelper reads.
using System;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public enum AbpFormControlSize
{
    Default,
    Small
}

[AttributeUsage(AttributeTargets.Property)]
public class FormControlSize : Attribute
{
    public AbpFormControlSize Size { get; }

    public FormControlSize(AbpFormControlSize size)
    {
        Size = size;
    }
}

[AttributeUsage(AttributeTargets.Property)]
public class TextArea : Attribute
{
    public int Rows { get; set; }
}

/// <summary>Names the page model property that holds the options of a select.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class SelectItems : Attribute
{
    public string ItemsListPropertyName { get; }

    public SelectItems(string itemsListPropertyName)
    {
        ItemsListPropertyName = itemsListPropertyName;
    }
}
