/*
 * Runs one user group through the API. The creator adds it with Bob as the only member and edits
 * it, then the group is checked from both users' sides before it is deleted.
 */
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class UserGroupControllerTests(ApiFixture api)
{
    // A group with a member is added, edited, read, listed (for its member too), its members read, and deleted.
    [Fact]
    public async Task Add_Edit_GetForEdit_List_SelectItems_Members_Delete()
    {
        var (a, b) = (await api.SignInNewUser(), await api.SignInNewUser("Bob"));
        object[] members = [new { userId = b.Id }];
        var id = (await a.Client.Post("Api/UserGroup/Add", new { name = "Flat", members }).Ok()).Id();
        // Edit resends the same one-member array, so the member count read back stays at 1.
        await a.Client.Post("Api/UserGroup/Edit", new { id, name = "Flat 2", description = "Flatmates", members }).Ok();
        var group = await a.Client.Get($"Api/UserGroup/GetForEdit/{id}").Ok();
        Assert.Equal(("Flat 2", 1), (group.GetProperty("name").GetString(), group.GetProperty("members").GetArrayLength()));

        // Bob is only a member, yet the group must appear in his List.
        Assert.Equal(id, (await b.Client.Get("Api/UserGroup/List").Ok()).Items().Single().Id());
        Assert.Equal(id, (await a.Client.Get("Api/UserGroup/get-select-items").Ok()).Items().Single().Id());
        Assert.Equal(b.Id, (await a.Client.Get($"Api/UserGroup/Members/{id}").Ok()).Items().Single().GetProperty("userId").GetString());

        await a.Client.Post($"Api/UserGroup/Delete/{id}").Ok();
        Assert.Empty((await a.Client.Get("Api/UserGroup/get-select-items").Ok()).Items());
    }
}
