/*
 * Checks repayments of a lend to a registered user. The lender adds and edits one, the borrower
 * cannot change it, and the lend's settledAmount follows each change, while the borrower collects
 * notifications.
 */
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class LendSettlementControllerTests(ApiFixture api)
{
    // A repayment of a lend to a registered user is added, edited, read and deleted; the borrower is notified.
    [Fact]
    public async Task Add_Edit_GetForEdit_Delete()
    {
        var (a, b) = (await api.SignInNewUser(), await api.SignInNewUser("Bob"));
        // The borrower is named by account id through borrowerUserId, not by a contact.
        var lendId = (await a.Client.Post("Api/Lend/Add", new { isLender = true, borrowerUserId = b.Id, amount = 100, lendDate = DateTime.Today, dueDate = DateTime.Today.AddDays(7), currencyId = api.Currency("PLN") }).Ok()).Id();

        var id = (await a.Client.Post("Api/LendSettlement/Add", new { lendId, settlementAmount = 30, settlementDate = DateTime.Today }).Ok()).Id();
        await a.Client.Post("Api/LendSettlement/Edit", new { id, settlementAmount = 40, settlementDate = DateTime.Today }).Ok();
        await b.Client.Post("Api/LendSettlement/Edit", new { id, settlementAmount = 1, settlementDate = DateTime.Today }).Ok(); // not Bob's to change or delete
        await b.Client.Post($"Api/LendSettlement/Delete/{id}").Ok();
        Assert.Equal(40, (await a.Client.Get($"Api/LendSettlement/GetForEdit/{id}").Ok()).GetProperty("settlementAmount").GetDecimal());
        // The lend's settledAmount must show the edited 40; after the Delete below it falls back
        // to 0.
        Assert.Equal(40, (await a.Client.Get($"Api/Lend/{lendId}").Ok()).GetProperty("settledAmount").GetDecimal());

        await a.Client.Post($"Api/LendSettlement/Delete/{id}").Ok();
        Assert.Equal(0, (await a.Client.Get($"Api/Lend/{lendId}").Ok()).GetProperty("settledAmount").GetDecimal());
        // Only the Added and Edited subjects are checked for the borrower; no subject is asserted
        // for the delete.
        Assert.Contains("LendSettlementAdded", await b.Client.NotificationSubjects());
        Assert.Contains("LendSettlementEdited", await b.Client.NotificationSubjects());
    }
}
