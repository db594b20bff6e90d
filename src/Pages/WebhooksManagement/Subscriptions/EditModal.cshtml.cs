/*
 * Loads one webhook subscription into an edit form and saves the edited values back through the
 * subscription app service. On GET it maps the stored subscription into the bound view model,
 * reduces its webhooks to names, copies the available groups and writes the headers as indented
 * JSON text. On POST it reads the stored subscription again, maps the posted model and parses the
 * headers text. It keeps the stored tenant and user where the matching CanManage check is false,
 * and keeps the stored secret when none is posted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Verto.Vcp.AspNetCore.Mvc.UI.RazorPages;
using EvreVex.Vcp.WebhooksManagement.Localization;
using EvreVex.Vcp.WebhooksManagement.Permissions;
using EvreVex.Vcp.WebhooksManagement.WebhookSubscriptions;

namespace EvreVex.Vcp.WebhooksManagement.Web.Pages.WebhooksManagement.Subscriptions;

public class EditModalModel : WebhooksManagementPageModel
{
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    public bool CanManageTenantSubscriptions => CanManageTenant();

    public bool CanManageUserSubscriptions => CanManageUser();

    public List<WebhookAvailableGroupDto> AvailableGroups { get; private set; } = new();
    public string UserDisplayName { get; set; }

    [BindProperty]
    public WebhookSubscriptionViewModel ViewModel { get; set; }

    [BindProperty]
    public string HeadersJson { get; set; } = "{}";

    public async Task OnGetAsync()
    {
        var subscription = await WebhookSubscriptionAppService.GetAsync(Id);
        var groups = await WebhookSubscriptionAppService.GetAvailableWebhooksAsync();

        ViewModel = ObjectMapper.Map<WebhookSubscriptionDto, WebhookSubscriptionViewModel>(subscription);
        
        // Replaces the mapped webhook list with only each webhook's name.
        ViewModel.Webhooks = subscription.Webhooks
            .Select(x => x.WebhookName)
            .ToList();
        // Shows the raw user id text, or null when the subscription has no user.
        UserDisplayName = ViewModel.UserId?.ToString();
        AvailableGroups = new List<WebhookAvailableGroupDto>(groups.Items);

        // A null or empty header map yields "{}", so the form always holds a JSON object.
        if (ViewModel.Headers != null && ViewModel.Headers.Count > 0)
        {
            HeadersJson = System.Text.Json.JsonSerializer.Serialize(ViewModel.Headers, new System.Text.Json.JsonSerializerOptions { WriteIndented = true });
        }
        else
        {
            HeadersJson = "{}";
        }
    }

    public async Task<IActionResult> OnPostAsync()
    {
        // The stored record supplies tenant, user and secret when the posted values are not used.
        var subscription = await WebhookSubscriptionAppService.GetAsync(Id);
        var input = ObjectMapper.Map<WebhookSubscriptionViewModel, WebhookSubscriptionDto>(ViewModel);
        // Malformed JSON throws here, and the text "null" gives null headers.
        input.Headers = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(HeadersJson);

        input.TenantId = CanManageTenant() ? input.TenantId : subscription.TenantId;
        input.UserId = CanManageUser() ? input.UserId : subscription.UserId;
        // An empty posted secret, such as "", keeps the stored secret.
        input.Secret = string.IsNullOrEmpty(input.Secret) ? subscription.Secret : input.Secret;

        await WebhookSubscriptionAppService.UpdateAsync(Id, input);
        return NoContent();
    }
}
