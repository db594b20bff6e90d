/*
 * Defines the shapes kept in the data file and returned by the subscription service: a
 * subscription with its chosen webhooks, the catalog of available webhooks grouped for display,
 * and entries for the user lookup.
 */
namespace EvreVex.Vcp.WebhooksManagement.WebhookSubscriptions;

public class WebhookSubscriptionDto
{
    public Guid Id { get; set; }
    public string WebhookUri { get; set; }
    public string Secret { get; set; }
    public bool IsActive { get; set; }
    public Guid? TenantId { get; set; }
    public Guid? UserId { get; set; }
    public int? TimeoutDuration { get; set; }
    public string Description { get; set; }
    public string AlertEmail { get; set; }
    public List<WebhookSubscriptionWebhookDto> Webhooks { get; set; }
    public Dictionary<string, string> Headers { get; set; }
    public string ConcurrencyStamp { get; set; }
}

/// <summary>
/// Wraps one webhook name; Program configures Mapster to build it from a plain string.
/// </summary>
public record WebhookSubscriptionWebhookDto(string WebhookName);

public record WebhookAvailableGroupDto(string DisplayName, List<WebhookAvailableDto> Webhooks);

public record WebhookAvailableDto(string Name, string DisplayName);

public record UserLookupDto(Guid Id, string DisplayName);
