using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text.Json;
using ExpSplit.DataLayer;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace ExpSplit.UnitTest.Http;

/// <summary>
/// xUnit creates one ApiFixture for all classes marked with this collection name and does not run
/// those classes in parallel with each other.
/// </summary>
[CollectionDefinition(Name)]
public class ApiCollection : ICollectionFixture<ApiFixture>
{
    public const string Name = "Api";
}

/// <summary>
/// Client already carries the user's bearer token. Id is the one SignUp returned, and Phone is the
/// number used to sign up.
/// </summary>
public record ApiUser(HttpClient Client, string Id, string Phone);

/// <summary>The API as Program starts it, on a fresh PostgreSQL database, with the stand-in bank and Google server beside it.</summary>
public sealed class ApiFixture : IAsyncLifetime
{
    /// <summary>
    /// A new Guid per fixture keeps runs apart. The "N" format yields only hex digits, so the name
    /// is safe inside the quoted identifier of DROP DATABASE.
    /// </summary>
    private readonly string _database = "expsplit_test_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Points at the postgres database on the same server, because PostgreSQL cannot drop the
    /// database a session is connected to. Pooling is off so the connection is really closed
    /// afterwards.
    /// </summary>
    private string _adminConnection = "";
    private Process? _standIn;
    /// <summary>
    /// Counter behind NewPhone, only changed through Interlocked.
    /// </summary>
    private int _phones;

    public WebApplicationFactory<Program> Factory { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        // appsettings.json from the output folder supplies server, user and password. The database
        // name is then replaced with _database.
        var settings = new ConfigurationBuilder().AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json")).Build();
        var connection = new NpgsqlConnectionStringBuilder(settings.GetConnectionString("DefaultConnection")) { Database = _database };
        _adminConnection = new NpgsqlConnectionStringBuilder(connection.ConnectionString) { Database = "postgres", Pooling = false }.ConnectionString;

        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var standInUrl = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        var bin = new DirectoryInfo(AppContext.BaseDirectory); // tests/ExpSplit.UnitTest/bin/<Configuration>/<tfm>/
        var dll = Path.Combine(bin.FullName, "../../../../../stubs/StandInServer/bin", bin.Parent!.Name, bin.Name, "StandInServer.dll");
        _standIn = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.GetFullPath(dll)}\" --urls {standInUrl}") { UseShellExecute = false });
        using (var probe = new HttpClient())
        {
            // Any HTTP answer ends the loop, even the 401 for a missing token. Connection errors
            // retry every 100 ms. At i = 150, about 15 s, the filter no longer matches and the
            // exception fails initialisation.
            for (var i = 0; ; i++)
            {
                try { await probe.GetAsync(standInUrl + "/google/userinfo"); break; }
                catch (HttpRequestException) when (i < 150) { await Task.Delay(100); }
            }
        }

        Factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b
            .UseSetting("ConnectionStrings:DefaultConnection", connection.ConnectionString)
            .UseSetting("Icici:Upi2:BaseUrl", standInUrl + "/upi")
            .UseSetting("Google:OAuthApi", standInUrl + "/google"));
        // Creating a client starts the host, so this happens once here rather than inside the
        // first test.
        Factory.CreateClient().Dispose(); // start: migrations and seed
    }

    public async Task DisposeAsync()
    {
        // The API host goes first so its connections close. ClearAllPools then drops idle pooled
        // connections, and WITH (FORCE) ends any session still open on the database.
        if (Factory != null) await Factory.DisposeAsync();
        if (_standIn is { HasExited: false }) { _standIn.Kill(); _standIn.WaitForExit(); }
        NpgsqlConnection.ClearAllPools();
        await using var admin = new NpgsqlConnection(_adminConnection);
        await admin.OpenAsync();
        await new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{_database}\" WITH (FORCE)", admin).ExecuteNonQueryAsync();
    }

    /// <summary>
    /// Each call gets its own scope and DataContext, disposed on return. The query must materialise
    /// its result inside the delegate.
    /// </summary>
    public T Db<T>(Func<DataContext, T> query)
    {
        using var scope = Factory.Services.CreateScope();
        return query(scope.ServiceProvider.GetRequiredService<DataContext>());
    }

    /// <summary>The code the SMS stand-in would have sent.</summary>
    public string SmsCode(string phone) => Db(db => db.Users.Single(x => x.PhoneNumber == phone).PhoneVerificationCode!);

    /// <summary>The Google user id (sub) that the stand-in's userinfo gives for this token.</summary>
    public async Task<string> GoogleId(string token)
    {
        using var google = new HttpClient { DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", token) } };
        var userInfo = await google.GetFromJsonAsync<JsonElement>(Factory.Services.GetRequiredService<IConfiguration>()["Google:OAuthApi"] + "/userinfo");
        return userInfo.GetProperty("sub").GetString()!;
    }

    /// <summary>
    /// "+4860" followed by a seven-digit counter, so the first call gives +48600000001. Numbers
    /// never repeat within a fixture.
    /// </summary>
    public string NewPhone() => "+4860" + Interlocked.Increment(ref _phones).ToString("D7");

    /// <summary>Signs a new user up, confirms the phone with the SMS code and signs in, as the app does.</summary>
    public async Task<ApiUser> SignInNewUser(string firstName = "Anna")
    {
        // Order matters: SignIn refuses an unconfirmed phone, and confirmation needs the code
        // SignUp stored, read back from the database with SmsCode.
        var client = Factory.CreateClient();
        var phone = NewPhone();
        var id = (await client.Post("Api/Auth/SignUp", new { phoneNumber = phone, firstName, lastName = "Test", password = "Secret#123" }).Ok()).GetProperty("id").GetString()!;
        await client.Post("Api/Auth/ConfirmPhoneNumber", new { userId = id, code = SmsCode(phone) }).Ok();
        var token = (await client.Post("Api/Auth/SignIn", new { userName = phone, password = "Secret#123" }).Ok()).GetProperty("token").GetString();
        // Every later request on this client carries the token.
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return new ApiUser(client, id, phone);
    }

    /// <summary>
    /// Single throws unless exactly one currency has the symbol.
    /// </summary>
    public int Currency(string symbol) => Db(db => db.Currencies.Single(x => x.Symbol == symbol).Id);

    /// <summary>An Expense/Add (or, with id, Expense/Edit) body; participants [] is a personal expense.</summary>
    public object Expense(decimal amount, object[]? participants = null, string currency = "PLN", string category = "Food", DateTime? date = null, int id = 0) =>
        new { id, expenseCategoryId = Category(category), amount, expenseDate = date ?? DateTime.Today, currencyId = Currency(currency), description = "Dinner", splitEqually = true, participants = participants ?? [] };

    /// <summary>A global (seeded) expense category.</summary>
    public int Category(string name) => Db(db => db.ExpenseCategories.Single(x => x.Name == name && x.UserId == null).Id);
}

/// <summary>
/// Ok and Status extend the pending Task rather than the response, so a test can write
/// client.Post(...).Ok() in one expression.
/// </summary>
public static class Api
{
    /// <summary>
    /// A null body is sent as the empty JSON object {}, so the request always has a JSON body.
    /// </summary>
    public static Task<HttpResponseMessage> Post(this HttpClient client, string url, object? body = null) => client.PostAsJsonAsync(url, body ?? new { });

    public static Task<HttpResponseMessage> Put(this HttpClient client, string url, object body) => client.PutAsJsonAsync(url, body);

    public static Task<HttpResponseMessage> Get(this HttpClient client, string url) => client.GetAsync(url);

    /// <summary>Asserts a 2xx answer and returns its JSON (Undefined when the body is empty).</summary>
    public static async Task<JsonElement> Ok(this Task<HttpResponseMessage> call)
    {
        var response = await call;
        var body = await response.Content.ReadAsStringAsync();
        // The failure message carries method, path, status and raw body, so a failed test shows
        // the server's error text.
        Assert.True(response.IsSuccessStatusCode, $"{response.RequestMessage!.Method} {response.RequestMessage.RequestUri!.PathAndQuery}: {(int)response.StatusCode} {body}");
        // Clone gives an element that does not depend on the parsed JsonDocument.
        return body.Length == 0 ? default : JsonDocument.Parse(body).RootElement.Clone();
    }

    /// <summary>Asserts the given status and returns the body text.</summary>
    public static async Task<string> Status(this Task<HttpResponseMessage> call, HttpStatusCode status)
    {
        var response = await call;
        var body = await response.Content.ReadAsStringAsync();
        Assert.True(response.StatusCode == status, $"{response.RequestMessage!.Method} {response.RequestMessage.RequestUri!.PathAndQuery}: expected {(int)status}, got {(int)response.StatusCode} {body}");
        return body;
    }

    /// <summary>
    /// Throws if the object has no "id" or it is not an integer.
    /// </summary>
    public static int Id(this JsonElement json) => json.GetProperty("id").GetInt32();

    /// <summary>
    /// Accepts either a bare JSON array or an object with an "items" array.
    /// </summary>
    public static IEnumerable<JsonElement> Items(this JsonElement json) => (json.ValueKind == JsonValueKind.Array ? json : json.GetProperty("items")).EnumerateArray();

    /// <summary>This month's notifications of the signed-in user.</summary>
    public static async Task<List<JsonElement>> Notifications(this HttpClient client) =>
        (await client.Get("Api/Notification/List?type=All").Ok()).GetProperty("thisMonth").EnumerateArray().ToList();

    /// <summary>
    /// Subjects that are JSON null stay in the list as null.
    /// </summary>
    public static async Task<List<string?>> NotificationSubjects(this HttpClient client) =>
        (await client.Notifications()).Select(x => x.GetProperty("subject").GetString()).ToList();
}
