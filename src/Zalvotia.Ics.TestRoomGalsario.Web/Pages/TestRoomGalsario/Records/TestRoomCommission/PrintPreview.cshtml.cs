/*
 * Plain PageModel for a print preview that binds Id and Type from the GET request and loads
 * nothing itself.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission
{
    public class PrintPreviewModel: PageModel
    {
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        [BindProperty(SupportsGet = true)]
        public string Type { get; set; }
        public void OnGet() { }
    }
}
