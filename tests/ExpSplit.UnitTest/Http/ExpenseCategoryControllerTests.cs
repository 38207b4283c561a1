/*
 * Exercises expense categories through the API with two signed-in users. A user's own category can
 * be changed only by that user, the global ones show as not deletable in the pick list, and a name
 * must be unique among what one user can see. Each request's answer is read as JSON, and ids come
 * from the Add answers.
 */
using System.Net;
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class ExpenseCategoryControllerTests(ApiFixture api)
{
    // A private category is added, edited, read, listed beside the global ones and deleted.
    [Fact]
    public async Task Add_Edit_GetForEdit_SelectItems_Delete()
    {
        var client = (await api.SignInNewUser()).Client;
        var id = (await client.Post("Api/ExpenseCategory/Add", new { name = "Gym", icon = "gym" }).Ok()).Id();
        await client.Post("Api/ExpenseCategory/Edit", new { id, name = "Sport", icon = "sport" }).Ok();
        var other = (await api.SignInNewUser()).Client; // neither this category nor a global one is another user's to change
        // The other user's Edit and Delete of this category still answer 200 OK; the GetForEdit
        // below, still reading Sport, shows they changed nothing.
        await other.Post("Api/ExpenseCategory/Edit", new { id, name = "Taken" }).Ok();
        await other.Post($"Api/ExpenseCategory/Delete/{id}").Ok();
        // Food is a global category, looked up by name through the fixture; the other user's edit
        // of it is only required to answer 200 OK.
        await other.Post("Api/ExpenseCategory/Edit", new { id = api.Category("Food"), name = "Food", icon = "mine" }).Ok();
        Assert.Equal("Sport", (await client.Get($"Api/ExpenseCategory/GetForEdit/{id}").Ok()).GetProperty("name").GetString());

        // Entries are keyed by name, so two entries with the same name would make ToDictionary
        // throw; deleteAllowed must be true for the user's own Sport and false for global Food.
        var items = (await client.Get("Api/ExpenseCategory/get-select-items").Ok()).Items().ToDictionary(x => x.GetProperty("name").GetString()!, x => x.GetProperty("deleteAllowed").GetBoolean());
        Assert.Equal((true, false), (items["Sport"], items["Food"]));

        await client.Post($"Api/ExpenseCategory/Delete/{id}").Ok();
        Assert.DoesNotContain((await client.Get("Api/ExpenseCategory/get-select-items").Ok()).Items(), x => x.Id() == id);
        await client.Get($"Api/ExpenseCategory/GetForEdit/{id}").Status(HttpStatusCode.NotFound);
    }

    // A name already among the user's or the global categories is refused on Add and on Edit; other users' names are not.
    [Fact]
    public async Task Duplicate_name_is_refused()
    {
        var (a, b) = ((await api.SignInNewUser()).Client, (await api.SignInNewUser()).Client);
        await a.Post("Api/ExpenseCategory/Add", new { name = "Books" }).Ok();
        var music = (await a.Post("Api/ExpenseCategory/Add", new { name = "Music" }).Ok()).Id();

        // Books clashes with the user's own category, Food with a global one, and renaming Music
        // to Books clashes on Edit; each 400 body must carry the CategoryAlreadyExist code.
        Assert.Contains("CategoryAlreadyExist", await a.Post("Api/ExpenseCategory/Add", new { name = "Books" }).Status(HttpStatusCode.BadRequest));
        Assert.Contains("CategoryAlreadyExist", await a.Post("Api/ExpenseCategory/Add", new { name = "Food" }).Status(HttpStatusCode.BadRequest));
        Assert.Contains("CategoryAlreadyExist", await a.Post("Api/ExpenseCategory/Edit", new { id = music, name = "Books" }).Status(HttpStatusCode.BadRequest));
        await b.Post("Api/ExpenseCategory/Add", new { name = "Books" }).Ok();
    }
}
