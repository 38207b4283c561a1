/*
 * Covers the expense API with signed-in users: shared expenses with an owed amount per
 * participant, the lists and totals built from those shares, and notifications to the other
 * participant. It also covers conversion of amounts into a user's default currency through
 * exchange rates. Users come from the shared ApiFixture, which also resolves currency and category
 * ids by name and builds expense bodies through api.Expense.
 */
using System.Net;
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class ExpenseControllerTests(ApiFixture api)
{
    // A shared expense is added, read, edited and deleted; the other participant is notified each time.
    [Fact]
    public async Task Add_GetForEdit_Detail_Edit_Delete()
    {
        var (a, b) = (await api.SignInNewUser(), await api.SignInNewUser("Bob"));
        // Split gives both participants the same owed amount, so the two shares add up to the
        // total passed to api.Expense: 50 + 50 for 100, and 60 + 60 for 120.
        object[] Split(decimal each) => [new { userId = a.Id, owedAmount = each }, new { userId = b.Id, owedAmount = each }];
        var id = (await a.Client.Post("Api/Expense/Add", api.Expense(100, Split(50))).Ok()).Id();
        Assert.Equal(100, (await a.Client.Get($"Api/Expense/GetForEdit/{id}").Ok()).GetProperty("amount").GetDecimal());

        await a.Client.Post("Api/Expense/Edit", api.Expense(120, Split(60), id: id)).Ok();
        // The second participant's Edit and Delete both answer 200 OK; the read of 120 below shows
        // neither took effect.
        await b.Client.Post("Api/Expense/Edit", api.Expense(2, Split(1), id: id)).Ok(); // not Bob's to change or delete
        await b.Client.Post($"Api/Expense/Delete/{id}").Ok();
        Assert.Equal(120, (await a.Client.Get($"Api/Expense/{id}").Ok()).GetProperty("amount").GetDecimal());

        await a.Client.Post($"Api/Expense/Delete/{id}").Ok();
        await a.Client.Get($"Api/Expense/{id}").Status(HttpStatusCode.NotFound);
        // Order() sorts the subjects alphabetically, hence Added, Deleted, Edited; exactly one
        // Edited means only the first user's edit produced a notice.
        Assert.Equal(["GroupExpenseAdded", "GroupExpenseDeleted", "GroupExpenseEdited"], (await b.Client.NotificationSubjects()).Order());
    }

    // List, category and monthly totals (the user's own share, or the whole of a personal expense), overview and contact expenses.
    [Fact]
    public async Task List_CategoryWise_MonthlyWise_Overview_ContactExpense()
    {
        var (a, b) = (await api.SignInNewUser(), await api.SignInNewUser("Bob"));
        // A shared 100 added by the first user, who owes 60 while Bob owes 40. The second expense
        // has no participants, so it is personal.
        await a.Client.Post("Api/Expense/Add", api.Expense(100, [new { userId = a.Id, owedAmount = 60 }, new { userId = b.Id, owedAmount = 40 }])).Ok();
        await a.Client.Post("Api/Expense/Add", new { expenseCategoryId = api.Category("Transport"), amount = 30, expenseDate = DateTime.Today, currencyId = api.Currency("PLN") }).Ok();

        // With PageSize=1, page 2 holds one of the two expenses, while count still reports both.
        var page = await a.Client.Get("Api/Expense/List?PageSize=1&Page=2").Ok();
        Assert.Equal((2, 1), (page.GetProperty("count").GetInt32(), page.Items().Count()));
        var categories = (await a.Client.Get("Api/Expense/CategoryWise?timePeriod=All").Ok()).Items().ToDictionary(x => x.GetProperty("categoryName").GetString()!, x => x.GetProperty("totalExpense").GetDecimal());
        // Worked: Food is 60, not the whole 100, and Transport is the full 30.
        Assert.Equal((60m, 30m), (categories["Food"], categories["Transport"]));
        // Both expenses are dated today, so the year has a single month row: 60 + 30 = 90.
        Assert.Equal(90, (await a.Client.Get($"Api/Expense/MonthlyWise?year={DateTime.Today.Year}").Ok()).Items().Single().GetProperty("totalExpense").GetDecimal());

        // Bob's 40 share is what the first user will get, and the same 40 is what Bob will pay.
        Assert.Equal(40, (await a.Client.Get("Api/Expense/GetOverview").Ok()).GetProperty("willGet").GetProperty("amount").GetDecimal());
        Assert.Equal(40, (await b.Client.Get("Api/Expense/GetOverview").Ok()).GetProperty("willPay").GetProperty("amount").GetDecimal());
        // Filtered by Bob's user id, the contact view returns the one shared expense with his 40
        // owed.
        Assert.Equal(40, (await a.Client.Get($"Api/Expense/GetContactExpense?contactUserId={b.Id}").Ok()).Items().Single().GetProperty("owedAmount").GetDecimal());
    }

    // Amounts convert into the default currency (rates are per 1 PLN, the primary currency) in its three cases,
    // computed on reading (list multiplier) and stored on the expense (category totals), recomputed when the default changes.
    [Fact]
    public async Task Default_currency_multipliers()
    {
        var client = (await api.SignInNewUser()).Client;
        // The rates are dated before the expenses, so a rate already exists on the expense date.
        var (rateDate, day) = (new DateTime(2024, 1, 1), new DateTime(2024, 6, 1));
        // Per 1 PLN: 0.2 EUR or 0.25 USD.
        await client.Post("Api/ExchangeRate/Add", new { currencyId = api.Currency("EUR"), date = rateDate, price = 0.2m }).Ok();
        await client.Post("Api/ExchangeRate/Add", new { currencyId = api.Currency("USD"), date = rateDate, price = 0.25m }).Ok();
        await client.Post("Api/Expense/Add", api.Expense(100, currency: "USD", category: "Food", date: day)).Ok();
        await client.Post("Api/Expense/Add", api.Expense(100, currency: "PLN", category: "Transport", date: day)).Ok();
        // With PLN as default, USD converts at 1 / 0.25 = 4, so the 100 USD Food expense totals
        // 400; PLN stays at 1, so Transport is 100.
        await Expect(usd: 4m, pln: 1m); // default PLN: other -> primary

        var settings = await client.Get("Api/Auth/Settings").Ok();
        // Settings are read first so the PUT can resend the same id and language and change only
        // the default currency, to EUR; theme is sent as Light.
        await client.Put("Api/Auth/Settings", new { id = settings.Id(), currencyId = api.Currency("EUR"), languageId = settings.GetProperty("languageId").GetInt32(), theme = "Light" }).Ok();
        // With EUR as default, USD converts at 0.2 / 0.25 = 0.8, giving 80 for Food; PLN converts
        // at 0.2, giving 20 for Transport.
        await Expect(usd: 0.8m, pln: 0.2m); // default EUR: other -> other, primary -> other

        async Task Expect(decimal usd, decimal pln)
        {
            // Keying by currency id works because this user has exactly one expense in each
            // currency.
            var multipliers = (await client.Get("Api/Expense/List").Ok()).Items().ToDictionary(x => x.GetProperty("currencyId").GetInt32(), x => x.GetProperty("multiplier").GetDecimal());
            Assert.Equal((usd, pln), (multipliers[api.Currency("USD")], multipliers[api.Currency("PLN")]));
            var totals = (await client.Get("Api/Expense/CategoryWise?timePeriod=All").Ok()).Items().ToDictionary(x => x.GetProperty("categoryName").GetString()!, x => x.GetProperty("totalExpense").GetDecimal());
            // The totals come from amounts stored on the expenses, so matching 100 times the new
            // multiplier shows they were recomputed after the settings change.
            Assert.Equal((100 * usd, 100 * pln), (totals["Food"], totals["Transport"]));
        }
    }

    // A currency with no exchange rate yet is not converted (multiplier 1) when the expense is saved.
    [Fact]
    public async Task Currency_without_rate_is_not_converted()
    {
        var client = (await api.SignInNewUser()).Client;
        // No rate is added for INR here, and the stored total must stay at 30, the amount times 1.
        await client.Post("Api/Expense/Add", api.Expense(30, currency: "INR")).Ok();
        Assert.Equal(30, (await client.Get("Api/Expense/CategoryWise?timePeriod=All").Ok()).Items().Single().GetProperty("totalExpense").GetDecimal());
    }
}
