/*
 * Declares the contracts layer as a module with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomGalsario;

public class TestRoomGalsarioApplicationContractsModule : AbpModule
{
}
