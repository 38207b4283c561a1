/*
 * Follows one payment against an expense share through the API. Bob owes 40 of a 100 expense and
 * pays part of it, and the expense's creator cannot change or delete that payment.
 */
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class ExpenseSettlementControllerTests(ApiFixture api)
{
    // A participant's payment is added, edited, read, listed (and lowers what they owe) and deleted.
    [Fact]
    public async Task Add_Edit_GetForEdit_List_Delete()
    {
        var (a, b) = (await api.SignInNewUser(), await api.SignInNewUser("Bob"));
        var expenseId = (await a.Client.Post("Api/Expense/Add", api.Expense(100, [new { userId = a.Id, owedAmount = 60 }, new { userId = b.Id, owedAmount = 40 }])).Ok()).Id();
        // The participant row id is read straight from the database through api.Db, matched on
        // this expense and Bob's user id.
        var participantId = api.Db(db => db.ExpenseParticipants.Single(x => x.ExpenseId == expenseId && x.UserId == b.Id).Id);

        var id = (await b.Client.Post("Api/ExpenseSettlement/Add", new { expenseParticipantId = participantId, settlementAmount = 10, settlementDate = DateTime.Today }).Ok()).Id();
        await b.Client.Post("Api/ExpenseSettlement/Edit", new { id, settlementAmount = 15, settlementDate = DateTime.Today, description = "cash" }).Ok();
        // This request and the Delete below still answer 200 OK; the read of 15 that follows shows
        // neither took effect.
        await a.Client.Post("Api/ExpenseSettlement/Edit", new { id, settlementAmount = 1, settlementDate = DateTime.Today }).Ok(); // not Anna's to change or delete
        await a.Client.Post($"Api/ExpenseSettlement/Delete/{id}").Ok();
        Assert.Equal(15, (await b.Client.Get($"Api/ExpenseSettlement/GetForEdit/{id}").Ok()).GetProperty("settlementAmount").GetDecimal());
        Assert.Equal(id, (await b.Client.Get($"Api/ExpenseSettlement/List?participantId={participantId}").Ok()).Items().Single().Id());
        // Bob owed 40 and has paid 15, so the overview shows 25 still to pay.
        Assert.Equal(25, (await b.Client.Get("Api/Expense/GetOverview").Ok()).GetProperty("willPay").GetProperty("amount").GetDecimal());

        await b.Client.Post($"Api/ExpenseSettlement/Delete/{id}").Ok();
        Assert.Empty((await b.Client.Get($"Api/ExpenseSettlement/List?participantId={participantId}").Ok()).Items());
    }
}
