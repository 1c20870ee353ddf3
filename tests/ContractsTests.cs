/*
 * Checks the contracts: the constant values, web-JSON reading of the send request and the accepted
 * id, the queued message's exact JSON round trip, and its validity rule.
 */
using System;
using System.Text.Json;
using Xunit;
using static System.Text.Json.JsonSerializer;
using static System.Text.Json.JsonSerializerOptions;

namespace HiNotification.Contracts.Tests;

/// <summary>
/// One test per job of the contracts.
/// </summary>
public sealed class ContractsTests
{
    [Fact]
    public void SendRequestReadsWebJson()
    {
        Assert.Equal(("X-Api-Key", "/api/notifications/email"), (ApiConstants.API_KEY_HEADER, ApiConstants.EMAIL_ENDPOINT));
        var request = Deserialize<SendEmailRequest>("""{"to":"a","templateKey":"t"}""", Web);
        // Omitted properties fall back to the constructor defaults spelled out here: "pl" and two
        // nulls.
        Assert.Equal(new SendEmailRequest("a", "t", "pl", null, null), request);
    }

    [Fact]
    public void AcceptedReadsId()
    {
        var id = Guid.NewGuid();
        Assert.Equal(id, Deserialize<SendEmailAccepted>($$"""{"id":"{{id}}"}""", Web).Id);
    }

    [Fact]
    public void QueuedMessageRoundTripsStrictly()
    {
        var message = new EmailQueuedMessage(2, Guid.NewGuid(), Guid.NewGuid(), 7);
        // Default options are used, yet the expected names are camel case, so the naming comes
        // from the type itself.
        var json = Serialize(message);
        Assert.Equal($$"""{"schemaVersion":2,"tenantId":"{{message.TenantId}}","outboxId":"{{message.OutboxId}}","dispatchGeneration":7}""", json);
        Assert.Equal(message, Deserialize<EmailQueuedMessage>(json));
        // An object lacking the expected properties must throw rather than yield a default
        // message.
        Assert.Throws<JsonException>(() => Deserialize<EmailQueuedMessage>("""{"x":1}"""));
    }

    /// <summary>
    /// The first row is valid; each other row changes one field, the version to 1 or 3 or a value
    /// to 0, and expects invalid.
    /// </summary>
    [Theory]
    [InlineData(2, 1, 1, 1, true)]
    [InlineData(1, 1, 1, 1, false)]
    [InlineData(3, 1, 1, 1, false)]
    [InlineData(2, 0, 1, 1, false)]
    [InlineData(2, 1, 0, 1, false)]
    [InlineData(2, 1, 1, 0, false)]
    public void IsValid(int version, int tenant, int outbox, long generation, bool valid) =>
        Assert.Equal(valid, new EmailQueuedMessage(version, new Guid(tenant, 0, 0, new byte[8]), new Guid(outbox, 0, 0, new byte[8]), generation).IsValid);
}
