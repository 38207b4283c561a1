/*
 * Drives one exchange rate through the API in a fixed order, each step using the id that Add
 * returned.
 */
using System.Net;
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class ExchangeRateControllerTests(ApiFixture api)
{
    // A rate is added, edited, read, listed and deleted (the rules it drives: ExpenseControllerTests.Default_currency_multipliers).
    [Fact]
    public async Task Add_Edit_GetForEdit_List_Delete()
    {
        var client = (await api.SignInNewUser()).Client;
        var (gbp, date) = (api.Currency("GBP"), new DateTime(2001, 1, 1));
        var id = (await client.Post("Api/ExchangeRate/Add", new { currencyId = gbp, date, price = 5.5m }).Ok()).Id();
        // Edit resends the same currency and date, so only the price moves, from 5.5 to 6, and
        // GetForEdit must read back 6.
        await client.Post("Api/ExchangeRate/Edit", new { id, currencyId = gbp, date, price = 6m }).Ok();
        Assert.Equal(6, (await client.Get($"Api/ExchangeRate/GetForEdit/{id}").Ok()).GetProperty("price").GetDecimal());
        Assert.Contains((await client.Get("Api/ExchangeRate/List?PageSize=100").Ok()).Items(), x => x.Id() == id);

        await client.Post($"Api/ExchangeRate/Delete/{id}").Ok();
        await client.Get($"Api/ExchangeRate/GetForEdit/{id}").Status(HttpStatusCode.NotFound);
    }
}
