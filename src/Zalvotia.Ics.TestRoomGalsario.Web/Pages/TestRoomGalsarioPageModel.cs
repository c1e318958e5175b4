/*
 * Base for the module's Razor page models: makes L read TestRoomGalsarioResource and ObjectMapper
 * use this web module's mappings.
 */
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages;

public abstract class TestRoomGalsarioPageModel : AbpPageModel
{
    protected TestRoomGalsarioPageModel()
    {
        LocalizationResourceType = typeof(TestRoomGalsarioResource);
        ObjectMapperContext = typeof(TestRoomGalsarioWebModule);
    }
}
