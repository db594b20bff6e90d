/*
 * Base for the module's Razor pages, giving them the subscription service and checks for the two
 * management permissions.
 */
using EvreVex.Vcp.WebhooksManagement.Permissions;
using EvreVex.Vcp.WebhooksManagement.WebhookSubscriptions;
using Verto.Vcp.AspNetCore.Mvc.UI.RazorPages;

namespace EvreVex.Vcp.WebhooksManagement.Web.Pages;

public abstract class WebhooksManagementPageModel : VcpPageModel
{
    /// <summary>
    /// Resolved from the request's services on each access; Program registers it as a singleton, so
    /// every access returns the same instance.
    /// </summary>
    protected WebhookSubscriptionAppService WebhookSubscriptionAppService => HttpContext.RequestServices.GetRequiredService<WebhookSubscriptionAppService>();

    protected bool CanManageTenant() => IsGranted(WebhooksManagementPermissions.ManageTenant);

    protected bool CanManageUser() => IsGranted(WebhooksManagementPermissions.ManageUser);
}
