/*
 * Tests the address-book API for one user with two contacts. Bob is matched to a registered
 * account by phone, and Ann is not registered. Expenses and lends are then added against both, and
 * the detail, expense, lend and pay-list views must show the right owed and lent sums.
 */
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class UserContactControllerTests(ApiFixture api)
{
    // The address book is synced once (a registered user recognised by phone), then a contact's detail, expenses, lends and the pay list are read;
    // a registered contact's detail and lends are found by the contact id alone.
    [Fact]
    public async Task Sync_List_UserDetail_ContactExpense_ContactLend_PayList()
    {
        var (a, b) = (await api.SignInNewUser(), await api.SignInNewUser("Bob"));
        object[] book = [new { contactId = "c-bob", phoneNumber = b.Phone, firstName = "Bob" }, new { contactId = "c-ann", phoneNumber = "+48999000111", firstName = "Ann" }];
        await a.Client.Post("Api/UserContact/Sync", book).Ok();
        // The same book is synced a second time, and the list below must still hold only two
        // contacts.
        await a.Client.Post("Api/UserContact/Sync", book).Ok();
        // Keyed by contactId, so a duplicate row from the second sync would also make ToDictionary
        // throw.
        var contacts = (await a.Client.Get("Api/UserContact/List").Ok()).Items().ToDictionary(x => x.GetProperty("contactId").GetString()!);
        Assert.Equal((2, true, false), (contacts.Count, contacts["c-bob"].GetProperty("isRegisteredUser").GetBoolean(), contacts["c-ann"].GetProperty("isRegisteredUser").GetBoolean()));

        var ann = contacts["c-ann"].Id();
        // Ann joins by userContactId, owing 20 of the 50; the user's own share is 30.
        await a.Client.Post("Api/Expense/Add", api.Expense(50, [new { userId = a.Id, owedAmount = 30 }, new { userContactId = ann, owedAmount = 20 }])).Ok();
        await a.Client.Post("Api/Lend/Add", new { isLender = true, borrowerUserContactId = ann, amount = 70, lendDate = DateTime.Today, dueDate = DateTime.Today.AddDays(7), currencyId = api.Currency("PLN") }).Ok();

        var detail = await a.Client.Get($"Api/UserContact/UserDetail?contactId={ann}").Ok();
        // expenseGet is Ann's 20 share, and lendGet is the 70 lent to her.
        Assert.Equal(("Ann", 20m, 70m), (detail.GetProperty("firstName").GetString(), detail.GetProperty("expenseGet").GetDecimal(), detail.GetProperty("lendGet").GetDecimal()));
        Assert.Equal(20, (await a.Client.Get($"Api/UserContact/ContactExpense/{ann}").Ok()).Items().Single().GetProperty("owedAmount").GetDecimal());
        Assert.Equal(70, (await a.Client.Get($"Api/UserContact/ContactLend?contactId={ann}").Ok()).Items().Single().GetProperty("amount").GetDecimal());

        // Bob, registered, is read by his contact id alone: A's expense shared with him by account, his lend to A.
        var bob = contacts["c-bob"].Id();
        await a.Client.Post("Api/Expense/Add", api.Expense(40, [new { userId = a.Id, owedAmount = 25 }, new { userId = b.Id, owedAmount = 15 }])).Ok();
        // Bob lends 90 to an inline contact whose phone is the first user's, so the lend has to be
        // tied to that user for the checks below.
        await b.Client.Post("Api/Lend/Add", new { isLender = true, contact = new { contactId = "c-anna", phoneNumber = a.Phone, firstName = "Anna" }, amount = 90, lendDate = DateTime.Today, dueDate = DateTime.Today.AddDays(7), currencyId = api.Currency("PLN") }).Ok();
        var bobDetail = await a.Client.Get($"Api/UserContact/UserDetail?contactId={bob}").Ok();
        // Read through Bob's contact id: expenseGet is his 15 share of the 40 expense, and lendPay
        // is the 90 the first user owes him.
        Assert.Equal((15m, 90m), (bobDetail.GetProperty("expenseGet").GetDecimal(), bobDetail.GetProperty("lendPay").GetDecimal()));
        Assert.Equal(90, (await a.Client.Get($"Api/UserContact/ContactLend?contactId={bob}").Ok()).Items().Single().GetProperty("amount").GetDecimal());
        // The pay list is narrowed to Ann's entry by id, and her sums must match what UserDetail
        // showed.
        var pay = (await a.Client.Get("Api/UserContact/PayList").Ok()).Items().Single(x => x.Id() == ann);
        Assert.Equal((20m, 70m), (pay.GetProperty("expenseGet").GetDecimal(), pay.GetProperty("lendGet").GetDecimal()));
    }
}
