/*
 * Prints the contract constants, writes a send request built from the first two command-line
 * arguments as web JSON, then prints whether a queued message read from standard input is valid.
 */
#:project ../src/HiNotification.Contracts.csproj
#:property PublishAot=false
using System.Text.Json;
using HiNotification.Contracts;

Console.WriteLine($"{ApiConstants.EMAIL_ENDPOINT} {ApiConstants.API_KEY_HEADER}");
Console.WriteLine(JsonSerializer.Serialize(new SendEmailRequest(args[0], args[1]), JsonSerializerOptions.Web));
Console.WriteLine(JsonSerializer.Deserialize<EmailQueuedMessage>(Console.In.ReadToEnd())!.IsValid);
