// Stand-in for the ICICI UPI 2.0 bank API (POST {Icici:Upi2:BaseUrl}/..., here /upi/...) and for
// Google's OAuth userinfo endpoint (GET {Google:OAuthApi}/userinfo, here /google/userinfo).
// For local runs only: it answers every UPI call with success and echoes the request back.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrEmpty(builder.Configuration["urls"]) && string.IsNullOrEmpty(builder.Configuration["ASPNETCORE_URLS"]))
{
    builder.WebHost.UseUrls("http://127.0.0.1:5099");
}

var app = builder.Build();

// Bank: every POST under /upi answers 200 with the received fields plus the fields the service reads as success.
// IciciUpiService.ListPspKeys needs response "0" (string) and ListPsp accepts "0" too (int), so both their paths
// answer "0". All other paths answer "00". MobileAppData is never sent.
app.MapPost("/upi/{**operation}", async (HttpRequest request, string? operation) =>
{
    JsonNode? received;
    try
    {
        received = await JsonNode.ParseAsync(request.Body);
    }
    catch (System.Text.Json.JsonException)
    {
        received = null;
    }

    if (received is not JsonObject answer)
    {
        return Results.BadRequest(new JsonObject { ["success"] = false, ["message"] = "Request body must be a JSON object." });
    }

    var path = "/" + (operation ?? string.Empty).Trim('/');
    answer.Remove("MobileAppData");
    answer.Remove("mobileAppData");
    answer["success"] = true;
    answer["response"] = string.Equals(path, "/v1/ListPsp", StringComparison.OrdinalIgnoreCase)
        || string.Equals(path, "/v1/ListPspKeys", StringComparison.OrdinalIgnoreCase) ? "0" : "00";
    answer["message"] = $"Stand-in bank: {path} accepted";

    return Results.Text(answer.ToJsonString(), "application/json");
});

// Google: GET /google/userinfo with "Authorization: Bearer <token>" answers a user derived from the token.
app.MapGet("/google/userinfo", (HttpRequest request) =>
{
    var header = request.Headers.Authorization.ToString();
    const string prefix = "Bearer ";
    if (!header.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(header[prefix.Length..]))
    {
        return Results.Json(new JsonObject { ["error"] = "invalid_request", ["error_description"] = "Missing bearer token." }, statusCode: 401);
    }

    var token = header[prefix.Length..].Trim();
    var local = Regex.Replace(token.ToLowerInvariant(), "[^a-z0-9._-]", "_");
    // Any non-empty bearer token is accepted, and the same token always yields the same sub and
    // email, unlike Google, which rejects tokens it did not issue.
    var sub = string.Concat(SHA256.HashData(Encoding.UTF8.GetBytes(token)).Take(20).Select(b => (b % 10).ToString()));
    var user = new JsonObject
    {
        ["sub"] = "1" + sub,
        ["name"] = token + " Google",
        ["given_name"] = token,
        ["family_name"] = "Google",
        ["email"] = local + "@example.com",
        ["email_verified"] = true
    };

    return Results.Text(user.ToJsonString(), "application/json");
});

app.Run();
