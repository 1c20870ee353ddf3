/*
 * A record that holds a single Guid named Id for an accepted email.
 */
namespace HiNotification.Contracts;

public sealed record SendEmailAccepted(Guid Id);
