using GartaFen.Data;
using GartaFen.Data.Model;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddScoped<IServices, Services>();
SessionApp.BaseUrl = builder.Configuration["ApiBaseUrl"];
Stubs.Maui.Phone.Settings = builder.Configuration.GetSection("Phone");

var app = builder.Build();

app.MapStaticAssets();
app.UseAntiforgery();
app.MapRazorComponents<GartaFen.App>().AddInteractiveServerRenderMode();

app.Run();
