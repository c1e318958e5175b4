/*
 * Renders the rows of the commission create and edit form table for the Partial_CreateEdit view,
 * writing markup through the page's tag-helper machinery. Each public row writer calls the cell
 * writers in order, and each cell writer emits a label head cell followed by an input, select or
 * text area bound to an EditTestRoomCommissionViewModel member. All cells share the page's one
 * tag-helper execution context and scope manager, so they are written one after another, each
 * awaited before the next starts. Page must be set before any row is written, and both select
 * lists before the section and contract row.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission.ViewModels;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table;

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Pages_TestRoomGalsario_Records_TestRoomCommission_Partial_CreateEdit), @"mvc.1.0.view", @"/Pages/TestRoomGalsario/Records/TestRoomCommission/Partial_CreateEdit.cshtml")]

namespace AspNetCoreGeneratedDocument;

internal sealed partial class Pages_TestRoomGalsario_Records_TestRoomCommission_Partial_CreateEdit
{
    /// <summary>
    /// The rows of the form table. Each row body writes its cells, a label head and a field cell
    /// per member, spanning the 24 columns together.
    /// </summary>
    private sealed class FormRows
    {
        /// <summary>
        /// The view being rendered; every cell writes to its output and uses its ViewData and
        /// tag-helper fields, so it must be set before any row is written.
        /// </summary>
        public Pages_TestRoomGalsario_Records_TestRoomCommission_Partial_CreateEdit Page;
        /// <summary>
        /// Options for the section select; the chosen value posts as SectionKey.
        /// </summary>
        public List<SelectListItem> SectionList;
        /// <summary>
        /// Options for the contract select, bound to ContractNumber.
        /// </summary>
        public List<SelectListItem> ContractNumberList;

        /// <summary>
        /// Three cells of 2 head plus 6 field columns make 24. Only EntrustNumber gets a validation
        /// message span.
        /// </summary>
        public async Task WriteEntrustNumberRowAsync()
        {
            await WriteInputCellAsync("12101", For(m => m.EntrustNumber), 6, true);
            await WriteInputCellAsync("12131", For(m => m.EntrustSerialNumber), 6);
            await WriteInputCellAsync("12161", For(m => m.ReportNumber), 6);
        }

        /// <summary>
        /// Select cells take a fixed 10 columns, so two of them with their heads fill 24.
        /// </summary>
        public async Task WriteSectionAndContractRowAsync()
        {
            await WriteSelectCellAsync("24401", For(m => m.SectionKey), SectionList);
            await WriteSelectCellAsync("24431", For(m => m.ContractNumber), ContractNumberList);
        }

        /// <summary>
        /// Two 10-column inputs: 2 + 10 + 2 + 10 = 24.
        /// </summary>
        public async Task WriteProjectRowAsync()
        {
            await WriteInputCellAsync("50301", For(m => m.ProjectName), 10);
            await WriteInputCellAsync("50331", For(m => m.ProjectNumber), 10);
        }

        /// <summary>
        /// Same 8-column cell layout as the entrust number row, without validation.
        /// </summary>
        public async Task WriteEntrustCompanyRowAsync()
        {
            await WriteInputCellAsync("76201", For(m => m.EntrustCompany), 6);
            await WriteInputCellAsync("76231", For(m => m.EntrustPerson), 6);
            await WriteInputCellAsync("76261", For(m => m.ContactsPhone), 6);
        }

        public async Task WriteConstructionCompanyRowAsync()
        {
            await WriteInputCellAsync("96801", For(m => m.ConstructionCompany), 6);
            await WriteInputCellAsync("96831", For(m => m.AgencyAddress), 6);
            await WriteInputCellAsync("96861", For(m => m.AgencyContactsPhone), 6);
        }

        /// <summary>
        /// EntrustDate shares this row with the witness fields.
        /// </summary>
        public async Task WriteWitnessRowAsync()
        {
            await WriteInputCellAsync("114501", For(m => m.WitnessCompany), 6);
            await WriteInputCellAsync("114531", For(m => m.WitnessPerson), 6);
            await WriteInputCellAsync("114561", For(m => m.EntrustDate), 6);
        }

        public async Task WriteSamplingRowAsync()
        {
            await WriteInputCellAsync("123801", For(m => m.SamplingLocation), 6);
            await WriteInputCellAsync("123831", For(m => m.SamplingDate), 6);
            await WriteInputCellAsync("123861", For(m => m.SamplingCount), 6);
        }

        /// <summary>
        /// Four cells of 2 + 4 columns. DataType is an int, so its input is rendered as a number
        /// field.
        /// </summary>
        public async Task WriteTestCategoryRowAsync()
        {
            await WriteInputCellAsync("141501", For(m => m.TestCategory), 4);
            await WriteInputCellAsync("141531", For(m => m.MortarType), 4);
            await WriteInputCellAsync("141561", For(m => m.MortarCompanyName), 4);
            await WriteInputCellAsync("141591", For(m => m.DataType), 4);
        }

        /// <summary>
        /// Two 10-column fields fill the row, as in the project row.
        /// </summary>
        public async Task WriteSampleStatusRowAsync()
        {
            await WriteInputCellAsync("167801", For(m => m.SampleStatus), 10);
            await WriteInputCellAsync("167831", For(m => m.DisposalAfterInspection), 10);
        }

        /// <summary>
        /// A text area takes a whole row alone: 2 head columns plus 22.
        /// </summary>
        public Task WritePrincipalPromiseRowAsync() => WriteTextAreaCellAsync("187101", For(m => m.PrincipalPromise));

        public Task WriteTesterPartyPromiseRowAsync() => WriteTextAreaCellAsync("196501", For(m => m.TesterPartyPromise));

        public Task WriteRemarkRowAsync() => WriteTextAreaCellAsync("205801", For(m => m.Remark));

        /// <summary>
        /// Both signatures are plain text inputs.
        /// </summary>
        public async Task WriteSignRowAsync()
        {
            await WriteInputCellAsync("215201", For(m => m.WitnessSign), 10);
            await WriteInputCellAsync("215231", For(m => m.AcceptorSign), 10);
        }

        /// <summary>
        /// Builds the model expression against the page's ViewData, which gives each field its
        /// name, id, label and current value from EditTestRoomCommissionViewModel.
        /// </summary>
        private ModelExpression For<TValue>(Expression<Func<EditTestRoomCommissionViewModel, TValue>> expression)
        {
            return Page.ModelExpressionProvider.CreateModelExpression(Page.ViewData, expression);
        }

        /// <summary>
        /// Writes a head cell, then a field cell of span columns holding a form-control input. The
        /// uniqueId is the row's base id; the th, label, control and validation span append 1, 2, 3
        /// and 4 to it, which keeps the id of every tag helper in the page distinct.
        /// </summary>
        private async Task WriteInputCellAsync(string uniqueId, ModelExpression field, int span, bool withValidation = false)
        {
            await WriteHeadCellAsync(uniqueId, field);
            Page.WriteLiteral($"\r\n        <td colspan=\"{span}\">\r\n            ");
            // Opens an input scope with no body; its helpers and attributes are added before
            // RunTagHelperAsync.
            Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("input", TagMode.SelfClosing, TagHelperIdPrefix + uniqueId + "3", () => Task.CompletedTask);
            Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper = Page.CreateTagHelper<InputTagHelper>();
            Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper);
            // Setting For drives the rendered name and value; the asp-for attribute is also
            // recorded in the execution context alongside it.
            Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.For = field;
            Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", field, HtmlAttributeValueStyle.DoubleQuotes);
            Page.__tagHelperExecutionContext.AddHtmlAttribute("class", new HtmlString("form-control"), HtmlAttributeValueStyle.DoubleQuotes);
            // Runs the helpers and writes the input tag.
            await Page.RunTagHelperAsync();
            // Only the entrust number row passes true, so its input alone gets the message span.
            if (withValidation)
            {
                Page.WriteLiteral("\r\n            ");
                // The validation span follows the input in the same cell and shows that member's
                // model-state errors in text-danger style.
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("span", TagMode.StartTagAndEndTag, TagHelperIdPrefix + uniqueId + "4", () => Task.CompletedTask);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper = Page.CreateTagHelper<ValidationMessageTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper.For = field;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-validation-for", field, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute("class", new HtmlString("text-danger"), HtmlAttributeValueStyle.DoubleQuotes);
                await Page.RunTagHelperAsync();
            }
            // Closes the field cell after the input and any message span.
            Page.WriteLiteral("\r\n        </td>");
        }

        /// <summary>
        /// Writes a head cell and a select bound to the field, filled with the items after a blank
        /// option.
        /// </summary>
        private async Task WriteSelectCellAsync(string uniqueId, ModelExpression field, List<SelectListItem> items)
        {
            await WriteHeadCellAsync(uniqueId, field);
            // The select cell's width is fixed at 10; unlike the input cells, it takes no span.
            Page.WriteLiteral("\r\n        <td colspan=\"10\">\r\n            ");
            // The body writes one option with an empty value ahead of the asp-items options.
            Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("select", TagMode.StartTagAndEndTag, TagHelperIdPrefix + uniqueId + "3", async () =>
            {
                Page.WriteLiteral("\r\n                ");
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("option", TagMode.StartTagAndEndTag, TagHelperIdPrefix + uniqueId + "4", () => Task.CompletedTask);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = Page.CreateTagHelper<OptionTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
                // An empty Value, so choosing this option posts an empty string for the field.
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = "";
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("value", "", HtmlAttributeValueStyle.DoubleQuotes);
                await Page.RunTagHelperAsync();
                Page.WriteLiteral("\r\n            ");
            });
            Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper = Page.CreateTagHelper<SelectTagHelper>();
            Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper);
            Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.For = field;
            Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", field, HtmlAttributeValueStyle.DoubleQuotes);
            // The items are set on the helper and also recorded as the asp-items attribute; the
            // helper appends their options after the body.
            Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.Items = items;
            Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-items", items, HtmlAttributeValueStyle.DoubleQuotes);
            Page.__tagHelperExecutionContext.AddHtmlAttribute("class", new HtmlString("form-control"), HtmlAttributeValueStyle.DoubleQuotes);
            await Page.RunTagHelperAsync();
            Page.WriteLiteral("\r\n        </td>");
        }

        /// <summary>
        /// Writes a head cell and a 22-column, three-row text area bound to the field.
        /// </summary>
        private async Task WriteTextAreaCellAsync(string uniqueId, ModelExpression field)
        {
            await WriteHeadCellAsync(uniqueId, field);
            Page.WriteLiteral("\r\n        <td colspan=\"22\">\r\n            ");
            Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("textarea", TagMode.StartTagAndEndTag, TagHelperIdPrefix + uniqueId + "3", () => Task.CompletedTask);
            Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper = Page.CreateTagHelper<TextAreaTagHelper>();
            Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper);
            Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper.For = field;
            Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", field, HtmlAttributeValueStyle.DoubleQuotes);
            Page.__tagHelperExecutionContext.AddHtmlAttribute("rows", new HtmlString("3"), HtmlAttributeValueStyle.DoubleQuotes);
            Page.__tagHelperExecutionContext.AddHtmlAttribute("class", new HtmlString("form-control"), HtmlAttributeValueStyle.DoubleQuotes);
            await Page.RunTagHelperAsync();
            Page.WriteLiteral("\r\n        </td>");
        }

        /// <summary>
        /// The head cell spans two columns and holds the member's label.
        /// </summary>
        private async Task WriteHeadCellAsync(string uniqueId, ModelExpression field)
        {
            Page.WriteLiteral("\r\n        ");
            // The label inside the th runs ABP's validation-attribute helper alongside the label
            // helper, both bound to the same member.
            Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("th", TagMode.StartTagAndEndTag, TagHelperIdPrefix + uniqueId + "1", async () =>
            {
                Page.WriteLiteral("\r\n            ");
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("label", TagMode.StartTagAndEndTag, TagHelperIdPrefix + uniqueId + "2", () => Task.CompletedTask);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper = Page.CreateTagHelper<LabelTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper);
                Page.__Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpValidationAttributeTagHelper = Page.CreateTagHelper<AbpValidationAttributeTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpValidationAttributeTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For = field;
                Page.__Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Form_AbpValidationAttributeTagHelper.AspFor = field;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", field, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute("class", new HtmlString("control-label"), HtmlAttributeValueStyle.DoubleQuotes);
                await Page.RunTagHelperAsync();
                Page.WriteLiteral("\r\n        ");
            });
            Page.__Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Table_AbpTableHeadScopeTagHelper = Page.CreateTagHelper<AbpTableHeadScopeTagHelper>();
            Page.__tagHelperExecutionContext.Add(Page.__Volo_Abp_AspNetCore_Mvc_UI_Bootstrap_TagHelpers_Table_AbpTableHeadScopeTagHelper);
            // Two columns, the head width that every row's count of 24 assumes.
            Page.__tagHelperExecutionContext.AddHtmlAttribute("colspan", new HtmlString("2"), HtmlAttributeValueStyle.DoubleQuotes);
            await Page.RunTagHelperAsync();
        }
    }
}
