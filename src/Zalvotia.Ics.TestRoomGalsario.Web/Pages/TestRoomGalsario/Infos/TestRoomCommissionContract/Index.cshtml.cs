/*
 * Backs the contract list page; its GET handler does no work and supplies no data.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoomGalsario.Web.Pages.TestRoomGalsario.Infos.TestRoomCommissionContract;

public class IndexModel : TestRoomGalsarioPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
