/*
 * Posts one feedback entry, then reads the database through api.Db by the returned id to confirm
 * its description was saved.
 */
using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class FeedbackControllerTests(ApiFixture api)
{
    // Feedback is stored.
    [Fact]
    public async Task Add()
    {
        var client = (await api.SignInNewUser()).Client;
        var id = (await client.Post("Api/Feedback/Add", new { rate = 5, description = "Great" }).Ok()).Id();
        Assert.Equal("Great", api.Db(db => db.Feedbacks.Single(x => x.Id == id).Description));
    }
}
