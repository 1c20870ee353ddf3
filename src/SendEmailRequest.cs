/*
 * An email request record. Culture defaults to "pl", and Variables and From default to null.
 */
namespace HiNotification.Contracts;

public sealed record SendEmailRequest(
    string To,
    string TemplateKey,
    string Culture = "pl",
    Dictionary<string, string>? Variables = null,
    string? From = null);
