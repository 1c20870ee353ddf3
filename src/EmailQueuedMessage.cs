/*
 * Defines the queued email message with fixed JSON property names and a check that its fields are
 * usable.
 */
using System.Text.Json.Serialization;

namespace HiNotification.Contracts;

/// <summary>
/// Deserialization fails if the JSON has any property not mapped here.
/// </summary>
[JsonUnmappedMemberHandling(JsonUnmappedMemberHandling.Disallow)]
public sealed record EmailQueuedMessage(
    [property: JsonPropertyName("schemaVersion")]
    int SchemaVersion,
    [property: JsonPropertyName("tenantId")]
    Guid TenantId,
    [property: JsonPropertyName("outboxId")]
    Guid OutboxId,
    [property: JsonPropertyName("dispatchGeneration")]
    long DispatchGeneration)
{
    public const int CURRENT_SCHEMA_VERSION = 2;

    /// <summary>
    /// Left out of the JSON. True only for schema version 2 with non-empty ids and a generation of
    /// at least 1, so a version 1 message gives false.
    /// </summary>
    [JsonIgnore]
    public bool IsValid => SchemaVersion == CURRENT_SCHEMA_VERSION
        && TenantId != Guid.Empty
        && OutboxId != Guid.Empty
        && DispatchGeneration > 0;
}
