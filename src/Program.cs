/*
 * Configures string-to-webhook mapping, registers pages, localization and the subscription
 * service, then serves pages and a user lookup endpoint.
 */
using EvreVex.Vcp.WebhooksManagement.WebhookSubscriptions;
using Mapster;

// Global Mapster setting: any string mapped to WebhookSubscriptionWebhookDto becomes its
// WebhookName.
TypeAdapterConfig<string, WebhookSubscriptionWebhookDto>.NewConfig().MapWith(name => new(name));

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();
builder.Services.AddLocalization();
// A single instance holds no data between calls, because each call rereads the file.
builder.Services.AddSingleton<WebhookSubscriptionAppService>();

var app = builder.Build();
app.MapRazorPages();
app.MapGet("/api/webhooks/subscriptions/user-lookup", (string filter, WebhookSubscriptionAppService appService) => appService.GetUserLookupAsync(filter));
app.Run();
