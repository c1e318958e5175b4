/*
 * Renders a commission record's create/edit form as a 24-column HTML table. ExecuteAsync loads
 * sections and contracts into a FormRows helper, then writes each table row by opening a "tr" tag
 * helper scope whose child content comes from one FormRows method. A partial view chosen by the
 * model's Type is rendered between the test-category and sample-status rows, and an abp-input
 * bound to Type comes after the table. All tag helper work goes through the one
 * __tagHelperExecutionContext field, so each scope must be begun, run and ended before the next
 * one begins.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.Razor.Internal;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table;

namespace AspNetCoreGeneratedDocument;

internal sealed partial class Pages_TestRoomGalsario_Records_TestRoomCommission_Partial_CreateEdit : RazorPage<EditTestRoomCommissionViewModel>
{
    private const string TagHelperIdPrefix = "a077d75451383314e5cbfbed5631bed09545b2b8dac33563b28bab80e74b0246";

    /// <summary>
    /// Holds the scope currently being built; Begin replaces it and End in RunTagHelperAsync
    /// restores the enclosing one.
    /// </summary>
    private TagHelperExecutionContext __tagHelperExecutionContext;
    private string __tagHelperStringValueBuffer;
    private TagHelperScopeManager __backed__tagHelperScopeManager;
    /// <summary>
    /// Overwritten with a new instance for every row, so it only refers to the row being written.
    /// </summary>
    private AbpTableStyleTagHelper __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Table_AbpTableStyleTagHelper;
    private AbpTableHeadScopeTagHelper __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Table_AbpTableHeadScopeTagHelper;
    private LabelTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper;
    private SelectTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper;
    private OptionTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper;
    private ValidationMessageTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper;
    private AbpValidationAttributeTagHelper __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpValidationAttributeTagHelper;
    private InputTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper;
    private TextAreaTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper;
    private AbpInputTagHelper __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpInputTagHelper;
    /// <summary>
    /// One runner is reused for every tag helper run on this page.
    /// </summary>
    private TagHelperRunner __tagHelperRunner = new TagHelperRunner();

    private TagHelperScopeManager __tagHelperScopeManager
    {
        get
        {
            // The scope manager is created on first use, binding it to this page's writing-scope
            // callbacks.
            if (__backed__tagHelperScopeManager == null)
            {
                __backed__tagHelperScopeManager = new TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
            }
            return __backed__tagHelperScopeManager;
        }
    }

    /// <summary>
    /// Supplies the contract codes for the contract-number dropdown.
    /// </summary>
    [RazorInject]
    public ITestRoomCommissionContractAppService ContractService { get; private set; }

    /// <summary>
    /// Supplies the sections for the section dropdown.
    /// </summary>
    [RazorInject]
    public ITestRoomCommissionSectionAppService SectionAppService { get; private set; }

    [RazorInject]
    public IHtmlLocalizer<TestRoomGalsarioResource> L { get; private set; }

    /// <summary>
    /// Builds the asp-for expression for the abp-input after the table.
    /// </summary>
    [RazorInject]
    public IModelExpressionProvider ModelExpressionProvider { get; private set; }

    [RazorInject]
    public IUrlHelper Url { get; private set; }

    [RazorInject]
    public IViewComponentHelper Component { get; private set; }

    [RazorInject]
    public IJsonHelper Json { get; private set; }

    [RazorInject]
    public IHtmlHelper<EditTestRoomCommissionViewModel> Html { get; private set; }

    public override async Task ExecuteAsync()
    {
        // The row writers read these lists and write through the page set on the next line, so
        // both must be filled before any row is rendered.
        var rows = new FormRows();
        rows.Page = this;
        // A null layout keeps this output from being wrapped in a layout page.
        Layout = null;

        var sections = await SectionAppService.GetAllListAsync();
        // The section name is shown as the option text, and the section code is the submitted
        // value.
        rows.SectionList = sections.Items
            .Select(item => new SelectListItem(item.Name, item.Code))
            .ToList();

        var contracts = await ContractService.GetAllListAsync();
        // The contract code serves as both the option text and the value.
        rows.ContractNumberList = contracts.Items
            .Select(item => new SelectListItem(item.Code, item.Code))
            .ToList();

        // Twenty-four columns of 4.16667% each add up to about 100% (100 / 24 = 4.16667), so rows
        // can span fractions of the width.
        WriteLiteral("<table class=\"my-info-table\">\r\n    <colgroup>\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n        <col style=\"width:4.16667%\" />\r\n    </colgroup>\r\n");

        WriteLiteral("\r\n    ");
        // Each row gets the shared prefix plus its own suffix as a unique scope id, and rows
        // appear in the order written here.
        await WriteTableRowAsync(TagHelperIdPrefix + "12053", rows.WriteEntrustNumberRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "24345", rows.WriteSectionAndContractRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "50260", rows.WriteProjectRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "76170", rows.WriteEntrustCompanyRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "96777", rows.WriteConstructionCompanyRowAsync);
        WriteLiteral("\r\n\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "114441", rows.WriteWitnessRowAsync);
        WriteLiteral("\r\n\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "123795", rows.WriteSamplingRowAsync);
        WriteLiteral("\r\n\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "141447", rows.WriteTestCategoryRowAsync);
        WriteLiteral("\r\n");

        // The partial's name comes from the model's Type, so each Type value needs a matching
        // Partial_{Type}.cshtml view.
        await Html.RenderPartialAsync($"Partial_{Model.Type}.cshtml", Model);

        WriteLiteral("    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "167751", rows.WriteSampleStatusRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "187020", rows.WritePrincipalPromiseRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "196412", rows.WriteTesterPartyPromiseRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "205798", rows.WriteRemarkRowAsync);
        WriteLiteral("\r\n    ");
        await WriteTableRowAsync(TagHelperIdPrefix + "215154", rows.WriteSignRowAsync);
        WriteLiteral("\r\n</table>\r\n");

        // The content delegate does nothing because a self-closing tag has no child content.
        __tagHelperExecutionContext = __tagHelperScopeManager.Begin("abp-input", TagMode.SelfClosing, TagHelperIdPrefix + "232826", () => Task.CompletedTask);
        __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpInputTagHelper = CreateTagHelper<AbpInputTagHelper>();
        __tagHelperExecutionContext.Add(__Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpInputTagHelper);
        // Binds the input to the model's Type, so the type the form was opened with is carried in
        // the form.
        __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpInputTagHelper.AspFor =
            ModelExpressionProvider.CreateModelExpression<EditTestRoomCommissionViewModel, TestRoomCommissionType>(ViewData, model => model.Type);
        __tagHelperExecutionContext.AddTagHelperAttribute("asp-for", __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpInputTagHelper.AspFor, HtmlAttributeValueStyle.DoubleQuotes);
        await RunTagHelperAsync();
    }

    /// <summary>
    /// The rowContent delegate becomes the row's child content and runs only when that content is
    /// requested in RunTagHelperAsync.
    /// </summary>
    private async Task WriteTableRowAsync(string uniqueId, Func<Task> rowContent)
    {
        // The uniqueId must differ for each row, or scopes could be confused with one another.
        __tagHelperExecutionContext = __tagHelperScopeManager.Begin("tr", TagMode.StartTagAndEndTag, uniqueId, rowContent);
        // Every row gets a fresh table-style tag helper before it runs.
        __Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Table_AbpTableStyleTagHelper = CreateTagHelper<AbpTableStyleTagHelper>();
        __tagHelperExecutionContext.Add(__Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Table_AbpTableStyleTagHelper);
        await RunTagHelperAsync();
    }

    /// <summary>
    /// Runs the current scope's tag helpers, writes the result, and pops the scope, in that order.
    /// </summary>
    private async Task RunTagHelperAsync()
    {
        await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
        // If no tag helper set the content, the child content, such as a row delegate's output, is
        // produced and used instead.
        if (!__tagHelperExecutionContext.Output.IsContentModified)
        {
            await __tagHelperExecutionContext.SetOutputContentAsync();
        }
        // Writing must come before End, because End replaces the context whose output is being
        // written.
        Write(__tagHelperExecutionContext.Output);
        // Restores the enclosing execution context so the next Begin starts from the correct
        // scope.
        __tagHelperExecutionContext = __tagHelperScopeManager.End();
    }
}
