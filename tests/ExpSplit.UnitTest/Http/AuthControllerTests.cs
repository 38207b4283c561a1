using System.Net;
using System.Net.Http.Headers;
using ExpSplit.Utilities;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ExpSplit.UnitTest.Http;

/// <summary>
/// The primary-constructor parameter api receives the collection's single ApiFixture.
/// </summary>
[Collection(ApiCollection.Name)]
public class AuthControllerTests(ApiFixture api)
{
    // Sign up, a wrong code is refused, confirm, sign in.
    [Fact]
    public async Task SignUp_ConfirmPhoneNumber_SignIn()
    {
        // A client with no Authorization header, as before any sign-in.
        var client = api.Factory.CreateClient();
        var phone = api.NewPhone();
        var id = (await client.Post("Api/Auth/SignUp", new { phoneNumber = phone, firstName = "Jan", lastName = "Kowalski", password = "Secret#123" }).Ok()).GetProperty("id").GetString();
        var signIn = new { userName = phone, password = "Secret#123" };
        // With the right password but an unconfirmed phone, SignIn answers 400 and names
        // PhoneNumberNotConfirmed.
        Assert.Contains("PhoneNumberNotConfirmed", await client.Post("Api/Auth/SignIn", signIn).Status(HttpStatusCode.BadRequest));

        // The first code is kept so the test can show that ResendCode replaced it and the old code
        // is refused.
        var code = api.SmsCode(phone);
        await client.Post("Api/Auth/ResendCode", new { phoneNumber = phone }).Ok();
        Assert.NotEqual(code, api.SmsCode(phone));
        Assert.Contains("WrongVarificationCode", await client.Post("Api/Auth/ConfirmPhoneNumber", new { userId = id, code }).Status(HttpStatusCode.BadRequest));
        // The current code is read again after the resend.
        await client.Post("Api/Auth/ConfirmPhoneNumber", new { userId = id, code = api.SmsCode(phone) }).Ok();

        Assert.False(string.IsNullOrEmpty((await client.Post("Api/Auth/SignIn", signIn).Ok()).GetProperty("token").GetString()));
        // with on an anonymous object copies it and changes only password.
        Assert.Contains("InvalidCredentialOrPhoneNumber", await client.Post("Api/Auth/SignIn", signIn with { password = "Wrong#123" }).Status(HttpStatusCode.BadRequest));
    }

    // Forgotten password, code verified (a wrong one refused), password reset.
    [Fact]
    public async Task ForgotPassword_VerifyCode_ResetPassword()
    {
        var user = await api.SignInNewUser();
        // A separate client without a token drives the reset, as a user who cannot sign in would.
        var client = api.Factory.CreateClient();
        await client.Post("Api/Auth/ForgotPassword", new { phoneNumber = user.Phone }).Ok();
        var code = api.SmsCode(user.Phone);
        // The resend replaces the code, so the one read just before must now fail.
        await client.Post("Api/Auth/ResendVerificationCode", new { phoneNumber = user.Phone }).Ok();
        Assert.Contains("WrongVarificationCode", await client.Post("Api/Auth/VerifyCode", new { phoneNumber = user.Phone, code }).Status(HttpStatusCode.BadRequest));

        code = api.SmsCode(user.Phone);
        // VerifyCode answers with a reset token. ResetPassword is sent phone, code and token
        // together.
        var token = (await client.Post("Api/Auth/VerifyCode", new { phoneNumber = user.Phone, code }).Ok()).GetProperty("token").GetString();
        await client.Post("Api/Auth/ResetPassword", new { phoneNumber = user.Phone, code, token, password = "Changed#456" }).Ok();
        await client.Post("Api/Auth/SignIn", new { userName = user.Phone, password = "Changed#456" }).Ok();
        // After the reset the same code is refused.
        Assert.Contains("WrongVarificationCode", await client.Post("Api/Auth/VerifyCode", new { phoneNumber = user.Phone, code }).Status(HttpStatusCode.BadRequest));
    }

    // Guessing the code is stopped; after five wrong codes even the right one is refused.
    [Fact]
    public async Task VerifyCode_guesses_lock_the_code()
    {
        var user = await api.SignInNewUser();
        var client = api.Factory.CreateClient();
        await client.Post("Api/Auth/ForgotPassword", new { phoneNumber = user.Phone }).Ok();
        var code = api.SmsCode(user.Phone);
        // Picks a six-digit code that differs from the real one: 100000, or 100001 when the real
        // code is 100000.
        var wrong = code == "100000" ? "100001" : "100000";
        // Five wrong guesses, each answered with 400.
        for (var i = 0; i < 5; i++)
        {
            await client.Post("Api/Auth/VerifyCode", new { phoneNumber = user.Phone, code = wrong }).Status(HttpStatusCode.BadRequest);
        }
        // After those guesses the correct code is refused as well.
        Assert.Contains("WrongVarificationCode", await client.Post("Api/Auth/VerifyCode", new { phoneNumber = user.Phone, code }).Status(HttpStatusCode.BadRequest));
    }

    // Google sign-in creates the account once, then signs the same account in; the token opens the API.
    [Fact]
    public async Task ExternalLoginGoogle()
    {
        var client = api.Factory.CreateClient();
        var login = new { provider = "Google", providerKey = await api.GoogleId("ewa"), authToken = "ewa" };
        // The root of the answer is a bare JSON string, the token, hence GetString directly on it.
        var first = (await client.Post("Api/Auth/ExternalLoginGoogle", login).Ok()).GetString();
        var again = (await client.Post("Api/Auth/ExternalLoginGoogle", login).Ok()).GetString();
        await client.Post("Api/Auth/ExternalLoginGoogle", login with { authToken = "olek" }).Status(HttpStatusCode.BadRequest);

        // Both tokens, from the first and the repeat sign-in, must open the same account.
        foreach (var token in new[] { first, again })
        {
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            Assert.Equal("ewa@example.com", (await client.Get("Api/Auth/Profile").Ok()).GetProperty("email").GetString());
        }
        // The account created by Google sign-in has settings too, and its currency is PLN.
        Assert.Equal("PLN", (await client.Get("Api/Auth/Settings").Ok()).GetProperty("currencySymbol").GetString());
    }

    // Google sign-in to an existing account found by its email is refused when that account is blocked.
    [Fact]
    public async Task ExternalLoginGoogle_refuses_a_blocked_account()
    {
        var client = api.Factory.CreateClient();
        var phone = api.NewPhone();
        var id = (await client.Post("Api/Auth/SignUp", new { phoneNumber = phone, firstName = "Iza", lastName = "Test", email = "iza@example.com", password = "Secret#123" }).Ok()).GetProperty("id").GetString();
        // Blocks the user straight in the database with ExecuteUpdate, without going through any
        // endpoint.
        api.Db(db => db.Users.Where(x => x.Id == id).ExecuteUpdate(x => x.SetProperty(u => u.Status, Constants.RecordStatus.Blocked)));
        var login = new { provider = "Google", providerKey = await api.GoogleId("iza"), authToken = "iza" };
        // The refusal body contains "disabled".
        Assert.Contains("disabled", await client.Post("Api/Auth/ExternalLoginGoogle", login).Status(HttpStatusCode.BadRequest));
    }

    // Profile read and update, picture upload (resized) and removal.
    [Fact]
    public async Task Profile_Update_Picture()
    {
        var client = (await api.SignInNewUser()).Client;
        await client.Post("Api/Auth/ProfileUpdate", new { firstName = "Ola", lastName = "Nowak", email = "ola@example.com" }).Ok();
        var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
        // One multipart part named "file", with a PNG content type and the file name me.png.
        var form = new MultipartFormDataContent { { new ByteArrayContent(png) { Headers = { ContentType = new("image/png") } }, "file", "me.png" } };
        // PostAsync is called directly because the Post helper only sends JSON.
        await client.PostAsync("Api/Auth/ProfilePicture", form).Ok();

        var profile = await client.Get("Api/Auth/Profile").Ok();
        Assert.Equal(("Ola", "Nowak", "ola@example.com"), (profile.GetProperty("firstName").GetString(), profile.GetProperty("lastName").GetString(), profile.GetProperty("email").GetString()));
        Assert.False(string.IsNullOrEmpty(profile.GetProperty("imgSrc").GetString()));

        await client.Post("Api/Auth/RemoveProfilePicture").Ok();
        // After removal imgSrc is an empty string, not null.
        Assert.Equal("", (await client.Get("Api/Auth/Profile").Ok()).GetProperty("imgSrc").GetString());
    }

    // Settings read and changed; factory reset removes the user's records.
    [Fact]
    public async Task Settings_FactoryReset()
    {
        var client = (await api.SignInNewUser()).Client;
        var settings = await client.Get("Api/Auth/Settings").Ok();
        Assert.Equal("PLN", settings.GetProperty("currencySymbol").GetString());
        // The PUT reuses the settings row id and languageId from the GET. Fields left out, such as
        // smsAutoSync, take their SettingsEditModel defaults.
        await client.Put("Api/Auth/Settings", new { id = settings.Id(), currencyId = api.Currency("EUR"), languageId = settings.GetProperty("languageId").GetInt32(), theme = "Dark" }).Ok();
        settings = await client.Get("Api/Auth/Settings").Ok();
        Assert.Equal(("EUR", "Dark"), (settings.GetProperty("currencySymbol").GetString(), settings.GetProperty("theme").GetString()));

        // A personal expense with no participants, so the reset has a record to remove.
        await client.Post("Api/Expense/Add", new { expenseCategoryId = api.Category("Food"), amount = 10, expenseDate = DateTime.Today, currencyId = api.Currency("EUR"), participants = Array.Empty<object>() }).Ok();
        await client.Post("Api/Auth/FactoryReset").Ok();
        // A count of 0 shows the expense list is empty after the reset.
        Assert.Equal(0, (await client.Get("Api/Expense/List").Ok()).GetProperty("count").GetInt32());
    }
}
