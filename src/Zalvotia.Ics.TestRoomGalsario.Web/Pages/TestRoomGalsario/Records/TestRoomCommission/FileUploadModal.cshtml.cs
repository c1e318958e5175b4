/*
 * Backs a modal page whose GET handler does nothing, leaving all content to the view.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Records.TestRoomCommission
{
    public class FileUploadModalModel: TestRoomGalsarioPageModel
    {
        public void OnGet() { }
    }
}
