using Xunit;

namespace ExpSplit.UnitTest.Http;

[Collection(ApiCollection.Name)]
public class UpiDemoControllerTests(ApiFixture api)
{
    // A valid request goes to the bank and its answer comes back; an invalid one stops at the validator with its message.
    [Fact]
    public async Task ListKeys_reaches_the_bank_or_stops_at_the_validator()
    {
        var client = (await api.SignInNewUser()).Client;
        // A 10-digit mobile and a 35-character seqNo make a request the validator accepts.
        var request = new { mobile = "9876543210", deviceId = "dev-1", seqNo = new string('1', 35), channelCode = "IMobile" };
        // The outcome is in isSuccess, not in the HTTP status.
        Assert.True((await client.Post("api/UpiDemo/ListKeys", request).Ok()).GetProperty("isSuccess").GetBoolean());

        // A refused request still answers 200; isSuccess and message carry the validator's code.
        var refused = await client.Post("api/UpiDemo/ListKeys", request with { mobile = "" }).Ok();
        Assert.Equal((false, "MobileNoEmpty"), (refused.GetProperty("isSuccess").GetBoolean(), refused.GetProperty("message").GetString()));
    }

    // Merchant requests with plain fields (an 11-character payer IFSC, an ordinary reference URL, a ref id of
    // any ordinary length) pass the validator and reach the bank; PSP keys are asked for at their own endpoint.
    [Fact]
    public async Task Merchant_requests_and_PSP_keys_reach_their_endpoints()
    {
        var client = (await api.SignInNewUser()).Client;
        var (mobile, deviceId, seqNo, channelCode) = ("9876543210", "dev-1", new string('1', 35), "IMobile");
        var merchant = new
        {
            mobile, deviceId, seqNo, channelCode, accountProvider = "74", accountNumber = "000401000123", payerVa = "anna@icici", payeeVa = "shop@icici",
            profileId = "101", amount = "25.00", note = "Dinner", preApproved = "P", defaultDebit = "D", defaultCredit = "D", mcc = "5812", merchantType = "ENTB",
            payerConsentName = "Anna", payeeConsentName = "Shop", expireAfter = "30", refId = "ORDER-1001", refUrl = "https://shop.example.com/orders/1001", payerIfsc = "ICIC0000001"
        };
        foreach (var operation in new[] { "PayToMerchantVpa", "MerchantCollectRequest" })
        {
            var answer = await client.Post("api/UpiDemo/" + operation, merchant).Ok();
            // The message is added so a failure names the operation and the validator's reason.
            Assert.True(answer.GetProperty("isSuccess").GetBoolean(), operation + ": " + answer.GetProperty("message").GetString());
        }

        var keys = await client.Post("api/UpiDemo/ListPspKeys", new { mobile, deviceId, seqNo, channelCode, appId = "com.expsplit", pspOrgId = "400011" }).Ok();
        // The message names the path, proving the request reached the PSP keys endpoint.
        Assert.Equal("Stand-in bank: /v1/ListPspKeys accepted", keys.GetProperty("data").GetProperty("message").GetString());
    }
}
