/*
 * Checks the master-data endpoints and the state the app leaves the empty test database in: no
 * pending migrations, the Consumer role, one primary currency and the global categories.
 */
using ExpSplit.Utilities;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class MasterControllerTests(ApiFixture api)
{
    // Currencies and languages are listed; each request is counted.
    [Fact]
    public async Task Currencies_Languages_ApiCalls()
    {
        var client = (await api.SignInNewUser()).Client;
        Assert.Contains((await client.Get("Api/Master/Currencies").Ok()).Items(), x => x.GetProperty("symbol").GetString() == "EUR");
        Assert.Contains((await client.Get("Api/Master/Languages").Ok()).Items(), x => x.GetProperty("symbol").GetString() == "pl");

        // Count finds the Languages entry among the per-path call counts; Single requires exactly
        // one entry for that path.
        int Count(System.Text.Json.JsonElement calls) => calls.Items().Single(x => x.GetProperty("path").GetString() == "/Api/Master/Languages").GetProperty("count").GetInt32();
        var before = Count(await client.Get("Api/Master/ApiCalls").Ok());
        await client.Get("Api/Master/Languages").Ok();
        // The second count is read through a new client from the factory instead of the signed-in
        // one, and must be higher by exactly the one Languages call between the two reads.
        Assert.Equal(before + 1, Count(await api.Factory.CreateClient().Get("Api/Master/ApiCalls").Ok()));
    }

    // The empty database was migrated to the model and seeded (role, one primary currency, global categories).
    [Fact]
    public async Task Start_migrates_and_seeds_an_empty_database()
    {
        Assert.Empty(api.Db(db => db.Database.GetPendingMigrations()));
        Assert.True(api.Db(db => db.Roles.Any(x => x.Name == Constants.Roles.Consumer)));
        var primary = (await (await api.SignInNewUser()).Client.Get("Api/Master/Currencies").Ok()).Items().Where(x => x.GetProperty("isPrimary").GetBoolean());
        Assert.Equal("PLN", primary.Single().GetProperty("symbol").GetString());
        // Global categories are those with no owning user, and exactly eight must be seeded.
        Assert.Equal(8, api.Db(db => db.ExpenseCategories.Count(x => x.UserId == null)));
    }
}
