/*
 * Walks one user's notifications through single reading, bulk reading, deletion and undo. A second
 * user's attempts on the same ids still answer 200 OK but must change nothing.
 */
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class NotificationControllerTests(ApiFixture api)
{
    // Notifications are listed, read one by one and all at once, deleted and restored by Undo.
    [Fact]
    public async Task List_MakeAsRead_MakeAsReadAll_Delete_Undo()
    {
        var client = (await api.SignInNewUser()).Client;
        // Two adds must give the creator exactly two notifications, whose ids are used below.
        await client.Post("Api/Expense/Add", api.Expense(10)).Ok();
        await client.Post("Api/Expense/Add", api.Expense(20)).Ok();
        var ids = (await client.Notifications()).Select(x => x.Id()).ToList();
        Assert.Equal(2, ids.Count);
        var other = (await api.SignInNewUser("Bob")).Client; // not Bob's to read, delete or restore
        await other.Get($"Api/Notification/make-as-read/{ids[1]}").Ok();
        await other.Post("Api/Notification/Delete", new { ids }).Ok();

        await client.Get($"Api/Notification/make-as-read/{ids[0]}").Ok();
        // Unseen stays at 1, not 0, which shows the other user's make-as-read of ids[1] had no
        // effect.
        Assert.Equal(1, (await client.Get("Api/Notification/List?type=All").Ok()).GetProperty("unseenCount").GetInt32());
        await client.Get("Api/Notification/make-as-read-all").Ok();
        Assert.Equal(0, (await client.Get("Api/Notification/List?type=All").Ok()).GetProperty("unseenCount").GetInt32());

        await client.Post("Api/Notification/Delete", new { ids = new[] { ids[1] } }).Ok();
        await other.Get($"Api/Notification/Undo/{ids[1]}").Ok();
        // Only ids[0] remains, so the other user's Undo did not restore the deleted notification.
        Assert.Equal([ids[0]], (await client.Notifications()).Select(x => x.Id()));
        await client.Get($"Api/Notification/Undo/{ids[1]}").Ok();
        Assert.Equal(ids.Order(), (await client.Notifications()).Select(x => x.Id()).Order());
    }
}
