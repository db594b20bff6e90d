/*
 * Names the two permission strings that the page model checks.
 */
namespace EvreVex.Vcp.WebhooksManagement.Permissions;

public static class WebhooksManagementPermissions
{
    public const string ManageTenant = "WebhooksManagement.ManageTenant";
    public const string ManageUser = "WebhooksManagement.ManageUser";
}
