/*
 * Holds the API key header name and the email endpoint route as shared constants.
 */
namespace HiNotification.Contracts;

public static class ApiConstants
{
    public const string API_KEY_HEADER = "X-Api-Key";
    public const string EMAIL_ENDPOINT = "/api/notifications/email";
}
