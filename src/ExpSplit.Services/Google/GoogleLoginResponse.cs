/*
 * Maps the userinfo JSON onto C# names through Newtonsoft JsonProperty attributes. The id comes
 * from "sub", and the names come from given_name, family_name and name.
 */
using Newtonsoft.Json;

namespace ExpSplit.Services.Google;

/// <summary>The user that Google's userinfo endpoint returns.</summary>
public class GoogleLoginResponse
{
    [JsonProperty("sub")]
    public string? Id { get; set; }

    [JsonProperty("email")]
    public string? Email { get; set; }

    [JsonProperty("given_name")]
    public string? FirstName { get; set; }

    [JsonProperty("family_name")]
    public string? LastName { get; set; }

    [JsonProperty("name")]
    public string? FullName { get; set; }
}
