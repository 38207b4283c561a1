namespace ExpSplit.Services.Helpers;

/// <summary>The Firebase service-account key (section "FirebaseAdminConfig"); serialised, it is the credential JSON.</summary>
public class FirebaseAdminConfig
{
    /// <summary>
    /// The lower-case snake_case names are needed because serialising this object must give the
    /// JSON keys GoogleCredential.FromJson reads.
    /// </summary>
    public string? type { get; set; }
    public string? project_id { get; set; }
    public string? private_key_id { get; set; }
    public string? private_key { get; set; }
    public string? client_email { get; set; }
    public string? client_id { get; set; }
    public string? token_uri { get; set; }
}
