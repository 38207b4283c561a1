/*
 * Tests lends through the API. One test runs a full lifecycle in which Add also creates the
 * borrower contact from inline details. The other checks that a lend date after the due date is
 * refused.
 */
using System.Net;
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class LendControllerTests(ApiFixture api)
{
    // A lend to a new contact (created from Contact) is added, read, edited, listed, summed and deleted.
    [Fact]
    public async Task Add_GetForEdit_Edit_Detail_List_Overview_ContactLend_Delete()
    {
        var client = (await api.SignInNewUser()).Client;
        var (today, pln) = (DateTime.Today, api.Currency("PLN"));
        var id = (await client.Post("Api/Lend/Add", new { isLender = true, amount = 200, lendDate = today, dueDate = today.AddDays(30), currencyId = pln, contact = new { contactId = "lend-1", firstName = "Piotr", phoneNumber = "+48111222333" } }).Ok()).Id();
        // The contact created by Add is found here through GetForEdit, and its
        // borrowerUserContactId is resent on Edit.
        var contactId = (await client.Get($"Api/Lend/GetForEdit/{id}").Ok()).GetProperty("borrowerUserContactId").GetInt32();

        await client.Post("Api/Lend/Edit", new { id, isLender = true, borrowerUserContactId = contactId, amount = 250, lendDate = today, dueDate = today.AddDays(30), currencyId = pln }).Ok();
        var other = (await api.SignInNewUser("Bob")).Client; // not Bob's to change
        // Bob's edit still answers 200 OK; the read of 250 below shows it was ignored.
        await other.Post("Api/Lend/Edit", new { id, isLender = true, borrowerUserContactId = contactId, amount = 1, lendDate = today, dueDate = today.AddDays(30), currencyId = pln }).Ok();
        Assert.Equal(250, (await client.Get($"Api/Lend/{id}").Ok()).GetProperty("amount").GetDecimal());
        Assert.Equal(id, (await client.Get("Api/Lend/List").Ok()).Items().Single().Id());
        // willGet must equal the single 250 lend after the edit, not the 200 it was added with.
        Assert.Equal(250, (await client.Get("Api/Lend/GetOverview").Ok()).GetProperty("willGet").GetProperty("amount").GetDecimal());
        // GetContactLend takes the contact id as the query parameter id.
        Assert.Equal(id, (await client.Get($"Api/Lend/GetContactLend?id={contactId}").Ok()).Items().Single().Id());

        await client.Post($"Api/Lend/Delete/{id}").Ok();
        Assert.Empty((await client.Get("Api/Lend/List").Ok()).Items());
    }

    // A lend date after the due date is refused on Add and on Edit.
    [Fact]
    public async Task LendDate_after_DueDate_is_refused()
    {
        var client = (await api.SignInNewUser()).Client;
        // One object serves both calls: the due date is yesterday, so the lend date is one day
        // after it. For Edit, id 1 and contact 1 need not belong to this user for the date error
        // to be returned.
        var lend = new { id = 1, isLender = true, borrowerUserContactId = 1, amount = 10, lendDate = DateTime.Today, dueDate = DateTime.Today.AddDays(-1), currencyId = api.Currency("PLN") };
        Assert.Contains("LendDateShouldBeLessThenDueDate", await client.Post("Api/Lend/Add", lend).Status(HttpStatusCode.BadRequest));
        Assert.Contains("LendDateShouldBeLessThenDueDate", await client.Post("Api/Lend/Edit", lend).Status(HttpStatusCode.BadRequest));
    }
}
