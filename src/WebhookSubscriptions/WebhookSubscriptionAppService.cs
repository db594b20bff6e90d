/*
 * Keeps webhook groups, users and subscriptions in one JSON file at a configured path, rereading
 * the whole file on every call. UpdateAsync loads it, replaces one subscription and writes
 * everything back.
 */
using System.Text.Json;
using Verto.Vcp.Application.Dtos;

namespace EvreVex.Vcp.WebhooksManagement.WebhookSubscriptions;

public class WebhookSubscriptionAppService(IConfiguration configuration)
{
    private string DataFile => configuration["WebhooksManagement:DataFile"];

    /// <summary>
    /// Single throws when no subscription, or more than one, has the id.
    /// </summary>
    public async Task<WebhookSubscriptionDto> GetAsync(Guid id) => (await ReadAsync()).Subscriptions.Single(x => x.Id == id);

    public async Task<ListResultDto<WebhookAvailableGroupDto>> GetAvailableWebhooksAsync() => new((await ReadAsync()).Groups);

    public async Task<ListResultDto<UserLookupDto>> GetUserLookupAsync(string filter) =>
        new((await ReadAsync()).Users.Where(x => string.IsNullOrEmpty(filter) || x.DisplayName.Contains(filter, StringComparison.OrdinalIgnoreCase)).ToList());

    public async Task UpdateAsync(Guid id, WebhookSubscriptionDto input)
    {
        var data = await ReadAsync();
        // Stamps the route id onto the record, so any Id in the body is ignored.
        input.Id = id;
        // FindIndex gives -1 for an unknown id, so the indexer throws before anything is written.
        data.Subscriptions[data.Subscriptions.FindIndex(x => x.Id == id)] = input;
        await File.WriteAllTextAsync(DataFile, JsonSerializer.Serialize(data));
    }

    private async Task<Data> ReadAsync() => JsonSerializer.Deserialize<Data>(await File.ReadAllTextAsync(DataFile));

    private record Data(List<WebhookAvailableGroupDto> Groups, List<UserLookupDto> Users, List<WebhookSubscriptionDto> Subscriptions);
}
