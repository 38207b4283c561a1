/*
 * Fetches a Google user's profile by calling the configured OAuth userinfo endpoint with the
 * caller's access token, then deserializes the JSON reply.
 */
using ExpSplit.Infrastructure.Services;
using ExpSplit.Models.Auth;
using ExpSplit.Services.Google;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace ExpSplit.Services;
    public class GoogleService : IGoogleService
    {
        private readonly IConfiguration _configuration;
        public GoogleService(ILogger<GoogleService> logger, IConfiguration configuration)
        {
            _configuration = configuration;
        }
        public async Task<GoogleLoginResponse> Login(ExternalSignInModel model)
        {
            // The base URL comes from the Google:OAuthApi setting, and "/userinfo" is appended as
            // is.
            var userInfoUrl = _configuration["Google:OAuthApi"] + "/userinfo";
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + model.AuthToken);
                // Throws HttpRequestException on a non-success status, such as a rejected token.
                var userInfoJson = await client.GetStringAsync(userInfoUrl);
                return JsonConvert.DeserializeObject<GoogleLoginResponse>(userInfoJson);
            }

        }
    }
