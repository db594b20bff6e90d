/*
 * Declares an empty class with no members, used only as a type.
 */
namespace EvreVex.Vcp.WebhooksManagement.Localization;

public class WebhooksManagementResource
{
}
