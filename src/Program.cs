/*
 * Starts the Blazor app with interactive server rendering, an HTTP client and localization, and
 * binds IDataService to the JSON-backed DataLocalService, scoped.
 */
using HeartTrack;
using HeartTrack.Services;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddHttpClient();
builder.Services.AddLocalization();
builder.Services.AddScoped<IDataService, DataLocalService>();

var app = builder.Build();
app.MapStaticAssets();
app.UseAntiforgery();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
