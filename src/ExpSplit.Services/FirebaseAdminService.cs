/*
 * Sets up the Firebase Admin SDK from bound configuration and creates Firebase Authentication
 * users from sign-up phone numbers, logging the outcome to the console.
 */
namespace ExpSplit.Services;
using ExpSplit.Services.Helpers;
using ExpSplit.Infrastructure.Services;
using ExpSplit.Models.Auth;
using FirebaseAdmin;
using FirebaseAdmin.Auth;
using global::Google.Apis.Auth.OAuth2;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

public class FirebaseAdminService : IFirebaseAdminService
{
    private readonly FirebaseAdminConfig _firebaseAdminConfig;
    private readonly FirebaseAuth _firebaseAuth;

    public FirebaseAdminService(IOptions<FirebaseAdminConfig> firebaseAdminConfigOptions)
    {
        _firebaseAdminConfig = firebaseAdminConfigOptions.Value;
        // The whole config is serialized so GoogleCredential.FromJson can read it as a
        // service-account key, so its property names must match that key's JSON fields.
        string json = JsonConvert.SerializeObject(_firebaseAdminConfig);
        // Registers the process-wide default app, which can exist only once.
        FirebaseApp.Create(new AppOptions()
        {
            Credential = GoogleCredential.FromJson(json),
            ProjectId = _firebaseAdminConfig.project_id
        });
        // This must follow Create because DefaultInstance is bound to the default app.
        _firebaseAuth = FirebaseAuth.DefaultInstance;
    }

    public async System.Threading.Tasks.Task CreateUserByPhoneNumberAsync(SignUpModel user)
    {
        var userArgs = new UserRecordArgs()
        {
            PhoneNumber = "+91" + user.PhoneNumber
        };
        var firebaseUserRecord = await _firebaseAuth.CreateUserAsync(userArgs);

        if (firebaseUserRecord == null)
        {
            Console.WriteLine("Verification code is invalid.");
        }
        else
        {
            Console.WriteLine("User signed in successfully.");
        }
    }

}
