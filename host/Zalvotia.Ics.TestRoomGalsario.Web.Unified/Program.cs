/*
 * Builds the web host from the unified module, runs every module's initialization, then serves
 * requests until the host stops.
 */
using Microsoft.AspNetCore.Builder;
using Zalvotia.Ics.TestRoomGalsario.Web.Unified;

var builder = WebApplication.CreateBuilder(args);
await builder.AddApplicationAsync<TestRoomGalsarioWebUnifiedModule>();
var app = builder.Build();
await app.InitializeApplicationAsync();
await app.RunAsync();

public partial class Program
{
}
