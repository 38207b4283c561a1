using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class UpiDemoControllerTests(ApiFixture api)
{
    // Job 16: a valid request goes to the bank and its answer comes back; an invalid one stops at the validator with its message.
    [Fact]
    public async Task ListKeys_reaches_the_bank_or_stops_at_the_validator()
    {
        var client = (await api.SignInNewUser()).Client;
        var request = new { mobile = "9876543210", deviceId = "dev-1", seqNo = new string('1', 35), channelCode = "IMobile" };
        Assert.True((await client.Post("api/UpiDemo/ListKeys", request).Ok()).GetProperty("isSuccess").GetBoolean());

        var refused = await client.Post("api/UpiDemo/ListKeys", request with { mobile = "" }).Ok();
        Assert.Equal((false, "MobileNoEmpty"), (refused.GetProperty("isSuccess").GetBoolean(), refused.GetProperty("message").GetString()));
    }
}
