// Stand-in for the FirebaseAdmin SDK (the FirebaseAdmin package is not served by NuGet here).
// It holds only the members FirebaseAdminService calls; users are kept in memory, not in a Firebase project.
using System.Collections.Concurrent;
using Google.Apis.Auth.OAuth2;

namespace FirebaseAdmin
{
    public class AppOptions
    {
        public GoogleCredential? Credential { get; set; }
        public string? ProjectId { get; set; }
    }

    public class FirebaseApp
    {
        private static FirebaseApp? _defaultInstance;

        private FirebaseApp(AppOptions options)
        {
            Options = options;
        }

        public AppOptions Options { get; }

        internal static FirebaseApp? DefaultInstance => _defaultInstance;

        public static FirebaseApp Create(AppOptions options)
        {
            var app = new FirebaseApp(options);
            if (Interlocked.CompareExchange(ref _defaultInstance, app, null) != null)
            {
                throw new ArgumentException("The default FirebaseApp already exists.");
            }
            return app;
        }
    }
}

namespace FirebaseAdmin.Auth
{
    public class UserRecordArgs
    {
        public string? PhoneNumber { get; set; }
    }

    public class UserRecord
    {
        public string Uid { get; init; } = "";
        public string? PhoneNumber { get; init; }
    }

    public class FirebaseAuth
    {
        private static readonly Lazy<FirebaseAuth> Instance = new(() => new FirebaseAuth());
        private readonly ConcurrentDictionary<string, UserRecord> _usersByPhoneNumber = new();

        public static FirebaseAuth DefaultInstance => FirebaseApp.DefaultInstance == null
            ? throw new InvalidOperationException("The default FirebaseApp has not been created.")
            : Instance.Value;

        public Task<UserRecord> CreateUserAsync(UserRecordArgs args)
        {
            var user = new UserRecord { Uid = Guid.NewGuid().ToString("N"), PhoneNumber = args.PhoneNumber };
            // Unlike the real SDK, this stub throws ArgumentException when no phone number is
            // given, although Firebase allows users without one; a duplicate number also gives
            // ArgumentException here, whereas Firebase throws FirebaseAuthException.
            if (args.PhoneNumber == null || !_usersByPhoneNumber.TryAdd(args.PhoneNumber, user))
            {
                throw new ArgumentException("The phone number is missing or already belongs to a user.");
            }
            return Task.FromResult(user);
        }
    }
}
