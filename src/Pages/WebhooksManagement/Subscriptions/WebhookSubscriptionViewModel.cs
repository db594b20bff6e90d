/*
 * Holds the editable fields of one webhook subscription for a page form; unlike the stored
 * subscription it carries no Id and lists webhooks as plain names.
 */
namespace EvreVex.Vcp.WebhooksManagement.Web.Pages.WebhooksManagement.Subscriptions;

public class WebhookSubscriptionViewModel
{
    public string WebhookUri { get; set; }
    public string Secret { get; set; }
    public bool IsActive { get; set; }
    public Guid? TenantId { get; set; }
    public Guid? UserId { get; set; }
    public int? TimeoutDuration { get; set; }
    public string Description { get; set; }
    public string AlertEmail { get; set; }
    /// <summary>
    /// Starts empty, so a post with no webhooks gives an empty list rather than null; Headers has
    /// no such default.
    /// </summary>
    public List<string> Webhooks { get; set; } = new();
    public Dictionary<string, string> Headers { get; set; }
    public string ConcurrencyStamp { get; set; }
}
