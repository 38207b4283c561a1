/*
 * Serves the API's account endpoints under Api/Auth: password sign-in, phone-based sign-up and
 * confirmation, SMS-code password reset, profile and picture edits, user settings, Google sign-in
 * and a factory reset of the user's data. Users are read and written through the Identity
 * UserManager. One-time codes are stored on the user as PhoneVerificationCode and delivered
 * through the SMS service, while the app managers handle settings and the expense, lend,
 * notification and group records. A code is issued by SignUp, ResendCode, ForgotPassword or
 * ResendVerificationCode, then either confirmed by ConfirmPhoneNumber or exchanged by VerifyCode
 * for a reset token, and ResetPassword needs both that code and that token. Successful sign-ins
 * end in GenerateBearerTokenAsync, and most failures come back as 400 with a short message key.
 */
using ExpSplit.Models;
using ExpSplit.Models.Auth;
using ExpSplit.Api.Helpers;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using ExpSplit.Dtos;
using System;
using System.Drawing;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ExpSplit.Services.Google;
using ExpSplit.Dtos.Auth;
using ExpSplit.Utilities;
using ExpSplit.DataLayer;

namespace ExpSplit.Api.Controllers
{
    // api/Auth
    [ApiController]
    [Route("Api/[controller]")]
    [Produces("application/json")]
    public class AuthController : ControllerBase
    {
        /// <summary>
        /// Each dependency is set once in the constructor and only read afterwards. _configuration
        /// is used only for the JWT settings. The expense and lend managers are used only by
        /// SettingsEdit and FactoryReset, and the notification and group managers only by
        /// FactoryReset.
        /// </summary>
        private readonly ILogger<AuthController> _logger;
        private readonly IConfiguration _configuration;
        private readonly UserManager<User> _userManager;
        private readonly IAppUserManager _appUserManager;
        private readonly IExpenseManager _expenseManager;
        private readonly ILendManager _lendManager;
        private readonly INotificationManager _notificationManager;
        private readonly IUserGroupManager _userGroupManager;
        private readonly IGoogleService _googleService;
        private readonly ISmsService _smsService;

        /// <summary>
        /// Stores each injected service in its matching field and does no other work, so the
        /// controller keeps no state of its own between calls.
        /// </summary>
        public AuthController(ILogger<AuthController> logger, IConfiguration configuration, UserManager<User> userManager, IAppUserManager appUserManager, IGoogleService googleService, ISmsService smsService, IExpenseManager expenseManager, ILendManager lendManager, INotificationManager notificationManager, IUserGroupManager userGroupManager)
        {
            _logger = logger;
            _configuration = configuration;
            _userManager = userManager;
            _googleService = googleService;
            _appUserManager = appUserManager;
            _smsService = smsService;
            _expenseManager = expenseManager;
            _lendManager = lendManager;
            _notificationManager = notificationManager;
            _userGroupManager = userGroupManager;
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost]
        [Route("SignIn")]
        [AllowAnonymous]
        public async Task<IActionResult> SignIn([FromBody] SignInModel model)
        {
            // Matches on UserName and skips Deleted records; phone sign-ups use the phone number
            // as UserName, Google accounts their email. SingleOrDefaultAsync throws if two
            // non-deleted users share a name, and this action has no try block to catch that.
            var user = await _userManager.Users.SingleOrDefaultAsync(x => x.UserName.Equals(model.UserName) && x.Status != Constants.RecordStatus.Deleted);
            if (user == null)
            {
                return BadRequest("UserIsNotRegistered");
            }

            // The status check applies only to confirmed phones. A non-active user whose phone is
            // still unconfirmed falls through, and after a correct password gets
            // PhoneNumberNotConfirmed instead.
            if (user.Status != Constants.RecordStatus.Active && user.PhoneNumberConfirmed)
            {
                return BadRequest("AccountSuspendedOrBlocked");
            }

            // The password is checked before the confirmation state, so PhoneNumberNotConfirmed is
            // returned only to a caller who gave the right password.
            var result = await _userManager.CheckPasswordAsync(user, model.Password);
            if (!result)
            {
                return BadRequest("InvalidCredentialOrPhoneNumber");
            }

            if (!user.PhoneNumberConfirmed)
            {
                return BadRequest("PhoneNumberNotConfirmed");
            }

            // The token is wrapped in TokenDto here, whereas the Google endpoint returns the bare
            // token string.
            return Ok(new TokenDto { Token = await GenerateBearerTokenAsync(user) });
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost]
        [Route("SignUp")]
        [AllowAnonymous]
        public async Task<IActionResult> SignUp([FromBody] SignUpModel model)
        {
            // Returns the collected validation messages before any database work is done.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState.GetErrorList());
            }

            // The phone number doubles as UserName, so uniqueness is tested on UserName. Deleted
            // accounts still count as existing here because Status is not filtered.
            var userExists = await _userManager.Users.AnyAsync(x => x.UserName.Equals(model.PhoneNumber));
            if (userExists)
            {
                return BadRequest("UserAlreadyExists");
            }

            // The account starts Active with EmailConfirmed set but PhoneNumberConfirmed false, so
            // SignIn refuses it until ConfirmPhoneNumber succeeds with the generated code.
            User user = new User
            {
                UserName = model.PhoneNumber,
                FirstName = model.FirstName,
                LastName = model.LastName,
                PhoneNumber = model.PhoneNumber,
                Email = model.Email,
                PhoneVerificationCode = AppUtility.GenerateOtp(),
                CreatedOn = AppUtility.GetDateTime(),
                Status = Constants.RecordStatus.Active,
                EmailConfirmed = true
            };
            // Everything after CreateAsync runs inside the try, so a throw from the SMS or role
            // step can remove the half-made account in the catch.
            try
            {
                var result = await _userManager.CreateAsync(user, model.Password);
                if (!result.Succeeded)
                {
                    // Identity rejections, such as a password that breaks the configured rules,
                    // return their descriptions without throwing and so never reach the catch.
                    return BadRequest(result.Errors.Select(x => x.Description));
                }
                // The SMS goes out before the role is assigned. If sending throws, the role step
                // never runs and the catch deletes the new user.
                await _smsService.SendVerificationCode(user.PhoneVerificationCode, user.PhoneNumber);

                await _userManager.AddToRoleAsync(user, Constants.Roles.Consumer);
                // SyncUserSettings logs and swallows its own errors, so a settings failure does
                // not trigger the rollback below.
                await SyncUserSettings(user);

                return Ok(new SignupDto { Id = user.Id });
            }
            catch (Exception ex)
            {
                // Looks the record up by the phone-number UserName to undo a CreateAsync that
                // already succeeded. If creation never happened, nothing is found and only the log
                // entry and the 400 remain.
                var createdUser = await _userManager.Users.FirstOrDefaultAsync(x => x.UserName == model.PhoneNumber);
                if (createdUser != null)
                {
                    await _userManager.DeleteAsync(createdUser);
                }

                _logger.LogError($"SignUp Error: {ex.Message}");
                return BadRequest("UnableToAddUser");
            }

        }

        /// <summary>
        /// Issues a fresh code for the account matched by PhoneNumber, sends it and saves it. It
        /// then repeats SignUp's role and settings steps and returns the same SignupDto. This
        /// action has no try block, so failures in the SMS or Identity calls propagate out of it.
        /// </summary>
        [HttpPost]
        [Route("ResendCode")]
        [AllowAnonymous]
        public async Task<IActionResult> ResendCode([FromBody] ForgotPasswordModel model)
        {

            var user = await _userManager.Users.Where(x => x.PhoneNumber.Equals(model.PhoneNumber)).FirstOrDefaultAsync();
            if (user == null)
            {
                return BadRequest("user not found");
            }

            // The new code replaces any earlier one, so only the latest SMS code matches in
            // ConfirmPhoneNumber or VerifyCode.
            user.PhoneVerificationCode = AppUtility.GenerateOtp();
            await _smsService.SendVerificationCode(user.PhoneVerificationCode, user.PhoneNumber);

            await _userManager.UpdateAsync(user);

            await _userManager.AddToRoleAsync(user, Constants.Roles.Consumer);

            await SyncUserSettings(user);

            return Ok(new SignupDto { Id = user.Id });
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost("ConfirmPhoneNumber")]
        [AllowAnonymous]
        public async Task<IActionResult> ConfirmPhoneNumber([FromBody] ConfirmPhoneNumberModel model)
        {
            try
            {
                // Checking existence first means an unknown id returns UserIsNotRegistered instead
                // of passing a null user into the lockout calls below.
                var userExists = await _userManager.Users.AnyAsync(x => x.Id == model.UserId);
                if (!userExists)
                {
                    return BadRequest("UserIsNotRegistered");
                }

                var user = await _userManager.FindByIdAsync(model.UserId);
                // Lockout is tested before the code, so a locked-out user is refused even with the
                // right code. The code must equal the stored value exactly.
                if (!await _userManager.IsLockedOutAsync(user) && user.PhoneVerificationCode == model.Code)
                {
                    // Setting this flag is what lets SignIn issue a token. Resetting the
                    // failed-access count afterwards stops earlier wrong codes from carrying over.
                    user.PhoneNumberConfirmed = true;
                    await _userManager.UpdateAsync(user);
                    await _userManager.ResetAccessFailedCountAsync(user);
                    return Ok();
                }
                else
                {
                    // Each wrong code counts as a failed access. When lockout is enabled and
                    // Identity's configured threshold is reached, IsLockedOutAsync turns true and
                    // further tries are blocked until the lockout ends.
                    await _userManager.AccessFailedAsync(user);
                    return BadRequest("WrongVarificationCode");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"ConfirmPhoneNumber Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost("ForgotPassword")]
        [AllowAnonymous]
        public async Task<IActionResult> ForgotPassword([FromBody] ForgotPasswordModel model)
        {
            try
            {
                // Matches on PhoneNumber, not UserName. The separate AnyAsync lets an unknown
                // number return UserIsNotRegistered before the user is loaded.
                var userExists = await _userManager.Users.AnyAsync(x => x.PhoneNumber == model.PhoneNumber);
                if (!userExists)
                {
                    return BadRequest("UserIsNotRegistered");
                }

                var user = await _userManager.Users.FirstOrDefaultAsync(x => x.PhoneNumber == model.PhoneNumber);
                // The fresh code is saved before the SMS is sent. If sending fails, the new code
                // is still stored and the catch returns SomethingWantWrong.
                user.PhoneVerificationCode = AppUtility.GenerateOtp();
                await _userManager.UpdateAsync(user);

                await _smsService.SendVerificationCode(user.PhoneVerificationCode, user.PhoneNumber);
                return Ok();
            }
            catch (Exception ex)
            {
                _logger.LogError($"ForgotPassword Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost("VerifyCode")]
        [AllowAnonymous]
        public async Task<IActionResult> VerifyCode([FromBody] VerificationCodeModel model)
        {
            try
            {
                var userExists = await _userManager.Users.AnyAsync(x => x.PhoneNumber == model.PhoneNumber);
                if (!userExists)
                {
                    return BadRequest("UserIsNotRegistered");
                }

                var user = await _userManager.Users.FirstOrDefaultAsync(x => x.PhoneNumber == model.PhoneNumber);
                // Uses the same lockout-then-code test as ConfirmPhoneNumber, but success yields a
                // password reset token instead of confirming the phone. The stored code is left in
                // place so ResetPassword can check it again.
                if (user != null && !await _userManager.IsLockedOutAsync(user) && user.PhoneVerificationCode == model.Code)
                {
                    await _userManager.ResetAccessFailedCountAsync(user);
                    await _userManager.UpdateAsync(user);

                    // The reset token comes from Identity's token provider, and ResetPassword must
                    // receive it together with the same SMS code.
                    return Ok(new ResetPasswordTokenDto { Token = await _userManager.GeneratePasswordResetTokenAsync(user) });
                }
                else
                {
                    // A wrong code adds to the failed-access count in the same way as in
                    // ConfirmPhoneNumber.
                    await _userManager.AccessFailedAsync(user);
                    return BadRequest("WrongVarificationCode");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"VerifyCode Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <summary>
        /// Follows the same steps as ForgotPassword, except that the existence check sits outside
        /// the try, so a database error there is not turned into SomethingWantWrong.
        /// </summary>
        [HttpPost("ResendVerificationCode")]
        [AllowAnonymous]
        public async Task<IActionResult> ResendVerificationCode([FromBody] ForgotPasswordModel model)
        {
            var userExists = await _userManager.Users.AnyAsync(x => x.PhoneNumber == model.PhoneNumber);
            if (!userExists)
            {
                return BadRequest("UserIsNotRegistered");
            }

            try
            {
                var user = await _userManager.Users.FirstOrDefaultAsync(x => x.PhoneNumber == model.PhoneNumber);
                user.PhoneVerificationCode = AppUtility.GenerateOtp();
                await _userManager.UpdateAsync(user);

                await _smsService.SendVerificationCode(user.PhoneVerificationCode, user.PhoneNumber);
                return Ok();
            }
            catch (Exception ex)
            {
                _logger.LogError($"ResendVerificationCode Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost("ResetPassword")]
        [AllowAnonymous]
        public async Task<IActionResult> ResetPassword([FromBody] ResetPasswordModel model)
        {
            try
            {
                var userExists = await _userManager.Users.AnyAsync(x => x.PhoneNumber == model.PhoneNumber);
                if (!userExists)
                {
                    return BadRequest("UserIsNotRegistered");
                }

                var user = await _userManager.Users.FirstOrDefaultAsync(x => x.PhoneNumber == model.PhoneNumber);
                // Both proofs are required: the submitted code must equal the stored one, and
                // Identity must accept the token issued by VerifyCode.
                if (user != null && user.PhoneVerificationCode == model.Code)
                {
                    var result = await _userManager.ResetPasswordAsync(user, model.Token, model.Password);
                    if (result != null && result.Succeeded)
                    {
                        // Clearing the code after a successful reset means a later reset needs a
                        // new code from ForgotPassword and then VerifyCode.
                        user.PhoneVerificationCode = null;
                        await _userManager.UpdateAsync(user);
                        return Ok();
                    }
                }
                // A wrong code, a rejected token and a password that fails Identity's rules all
                // produce this same message.
                return BadRequest("UnableToResetPassword");
            }
            catch (Exception ex)
            {
                _logger.LogError($"ResetPassword Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpGet]
        [Route("Profile")]
        [Authorize]
        public async Task<IActionResult> Profile()
        {
            // The id comes from the authenticated principal. A token whose id is no longer in the
            // store gets UserIsNotRegistered.
            var userId = User.GetUserId();
            var userExists = await _userManager.Users.AnyAsync(x => x.Id == userId);
            if (!userExists)
            {
                return BadRequest("UserIsNotRegistered");
            }

            try
            {
                // Projects only the profile fields in the query, so the remaining Identity columns
                // are not loaded. Unlike ProfileUpdate, this query does not filter out Deleted
                // users.
                var user = _userManager.Users
                           .Where(x => x.Id == userId)
                           .Select(x => new UserProfileDto
                           {
                               Id = x.Id,
                               FirstName = x.FirstName,
                               LastName = x.LastName,
                               ImgSrc = x.ImgSrc,
                               Email = x.Email,
                               PhoneNumber = x.PhoneNumber
                           })
                            .FirstOrDefault();
                return Ok(user);
            }
            catch (Exception ex)
            {
                _logger.LogError($"Profile Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost]
        [Route("ProfileUpdate")]
        [Authorize]
        public async Task<IActionResult> ProfileUpdate([FromBody] UserUpdateModel model)
        {
            var userId = User.GetUserId();
            var userExists = await _userManager.Users.AnyAsync(x => x.Id == userId);
            if (!userExists)
            {
                return BadRequest("UserIsNotRegistered");
            }

            try
            {
                // Deleted users are excluded, so for a Deleted user this yields null, the property
                // writes below throw, and the catch returns SomethingWantWrong.
                var user = await _userManager.Users.Where(x => x.Id == userId && x.Status != Constants.RecordStatus.Deleted).FirstOrDefaultAsync();
                // The names and email are replaced exactly as sent, so a field left out of the
                // body overwrites the stored value with null.
                user.FirstName = model.FirstName;
                user.LastName = model.LastName;
                user.Email = model.Email;
                await _userManager.UpdateAsync(user);

                return Ok(new EditResponseDto());
            }
            catch (Exception ex)
            {
                _logger.LogError($"ProfileUpdate Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost]
        [Route("ProfilePicture")]
        [Authorize]
        public async Task<IActionResult> ProfilePicture(IFormFile file)
        {
            var userId = User.GetUserId();
            var userExists = await _userManager.Users.AnyAsync(x => x.Id == userId);
            if (!userExists)
            {
                return BadRequest("UserIsNotRegistered");
            }

            try
            {
                // The upload is buffered fully in memory because Image.FromStream needs a seekable
                // stream that stays open for the image's lifetime. Both the stream and the image
                // are disposed when the action returns.
                using var memoryStream = new MemoryStream();
                await file.CopyToAsync(memoryStream);
                // Bytes that are not a readable image make FromStream throw, and a missing file
                // throws at CopyToAsync. Both cases end in the catch with SomethingWantWrong.
                using var img = Image.FromStream(memoryStream);
                var user = await _userManager.Users.Where(x => x.Id == userId && x.Status != Constants.RecordStatus.Deleted).FirstOrDefaultAsync();
                // ResizeImage is given a 750 by 750 bound, and its result is stored directly in
                // ImgSrc, the same field that Profile returns.
                user.ImgSrc = AppUtility.ResizeImage(img, 750, 750);
                await _userManager.UpdateAsync(user);

                return Ok();
            }
            catch (Exception ex)
            {
                _logger.LogError($"ProfilePicture Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost]
        [Route("RemoveProfilePicture")]
        [Authorize]
        public async Task<IActionResult> RemoveProfilePicture()
        {
            var userId = User.GetUserId();
            var userExists = await _userManager.Users.AnyAsync(x => x.Id == userId);
            if (!userExists)
            {
                return BadRequest("UserIsNotRegistered");
            }

            try
            {
                var user = await _userManager.Users.Where(x => x.Id == userId && x.Status != Constants.RecordStatus.Deleted).FirstOrDefaultAsync();
                // ImgSrc is set to an empty string rather than null, so Profile returns an empty
                // value afterwards.
                user.ImgSrc = "";
                await _userManager.UpdateAsync(user);

                return Ok();
            }
            catch (Exception ex)
            {
                _logger.LogError($"ProfilePicture Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpGet]
        [Route("Settings")]
        [Authorize]
        public async Task<IActionResult> Settings()
        {
            try
            {
                // GetUserSettingAsync takes no id, so the manager decides whose settings are
                // returned.
                return Ok(await _appUserManager.GetUserSettingAsync());
            }
            catch (Exception ex)
            {
                _logger.LogError($"Settings Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPut]
        [Route("Settings")]
        [Authorize]
        public async Task<IActionResult> SettingsEdit([FromBody] SettingsEditModel model)
        {
            try
            {
                // The edit is saved first. Only after it completes are the default rate
                // multipliers recomputed for expenses and then lends, and the client receives the
                // edit's response.
                var response = await _appUserManager.EditAsync(model);
                await _expenseManager.UpdateAllDefaultRateMultiplier();
                await _lendManager.UpdateAllDefaultRateMultiplier();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError($"SettingsEdit Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <summary>
        /// Signs in with a Google identity in one of three ways: through an existing external
        /// login, through an existing account with the same email, or by creating a new account
        /// without a password. A successful result is the bare token string rather than a TokenDto.
        /// </summary>
        [HttpPost("ExternalLoginGoogle")]
        [AllowAnonymous]
        public async Task<IActionResult> ExternalLoginGoogle([FromBody] ExternalSignInModel model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState.GetErrorList());
            }

            // Matches the provider and key pair that AddLoginAsync stores further down.
            var user = await _userManager.FindByLoginAsync(model.Provider, model.ProviderKey);
            if (user != null)
            {
                // Blocked and Deleted accounts are refused with readable messages; any other
                // status is allowed to continue.
                if (user.Status == Constants.RecordStatus.Blocked)
                {
                    return BadRequest("Your account is disabled. Please contact to administrator.");
                }

                if (user.Status == Constants.RecordStatus.Deleted)
                {
                    return BadRequest("Your account is deleted. Please contact to administrator.");
                }

                try
                {
                    // The client-supplied key is accepted only if the Google service's answer
                    // carries the same Id. A null answer gives a null Id, which also fails this
                    // test.
                    if ((await _googleService.Login(model))?.Id != model.ProviderKey)
                    {
                        return BadRequest("External login failed.");
                    }

                    // Runs on every sign-in through this path, so a user whose settings record was
                    // never created gets one now.
                    await SyncUserSettings(user);

                    return Ok(await GenerateBearerTokenAsync(user));

                }
                catch (Exception ex)
                {
                    _logger.LogError($"ExternalLoginGoogle Error: {ex.Message}");
                    return BadRequest(ex.Message);
                }

            }
            else
            {
                try
                {
                    // With no stored login, the email in the Google answer decides the next step.
                    // A null answer passes a null email to FindByEmailAsync, which throws, and the
                    // outer catch handles it.
                    var result = await _googleService.Login(model);

                    user = await _userManager.FindByEmailAsync(result?.Email);
                    // An account that already has this email gets a token without the Google login
                    // being linked and without SyncUserSettings, so each later call repeats this
                    // email lookup.
                    if (user != null)
                    {
                        if (user.Status == Constants.RecordStatus.Blocked)
                        {
                            return BadRequest("Your account is disabled. Please contact to administrator.");
                        }

                        if (user.Status == Constants.RecordStatus.Deleted)
                        {
                            return BadRequest("Your account is deleted. Please contact to administrator.");
                        }

                        try
                        {
                            return Ok(await GenerateBearerTokenAsync(user));
                        }
                        catch (Exception ex)
                        {
                            return BadRequest(ex.Message);
                        }
                    }
                    // The new account uses the email as UserName and has no password or phone
                    // number, so password SignIn fails for it and its token carries an empty
                    // MobilePhone claim.
                    user = new User
                    {
                        UserName = result?.Email,
                        FirstName = result?.FirstName?.Trim(),
                        LastName = result?.LastName?.Trim(),
                        Email = result?.Email,
                        CreatedOn = AppUtility.GetDateTime(),
                        Status = Constants.RecordStatus.Active,
                        EmailConfirmed = true
                    };
                    IdentityResult identityResult = await _userManager.CreateAsync(user);
                    if (!identityResult.Succeeded)
                    {
                        return BadRequest(identityResult.Errors.Select(x => x.Description));
                    }

                    // If any later step fails, the user is deleted again, so no account is left
                    // without both the role and the login.
                    identityResult = await _userManager.AddToRoleAsync(user, Constants.Roles.Consumer);
                    if (!identityResult.Succeeded)
                    {
                        await _userManager.DeleteAsync(user);
                        return BadRequest(identityResult.Errors.Select(x => x.Description));
                    }
                    // The login's display name is the full name, falling back to the email when
                    // there is none.
                    identityResult = await _userManager.AddLoginAsync(user, new UserLoginInfo(model.Provider, model.ProviderKey, result?.FullName ?? result?.Email));
                    if (identityResult.Succeeded)
                    {
                        await SyncUserSettings(user);
                        return Ok(await GenerateBearerTokenAsync(user));
                    }
                    await _userManager.DeleteAsync(user);
                    return BadRequest(identityResult.Errors.Select(x => x.Description));
                }
                catch (Exception ex)
                {
                    _logger.LogError($"ExternalLoginGoogle Error: {ex.Message}");
                    // Errors on this path are returned with the exception message appended to the
                    // response text.
                    return BadRequest("External login failed: " + ex.Message);
                }
            }
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [HttpPost]
        [Route("FactoryReset")]
        [Authorize]
        public async Task<IActionResult> FactoryReset()
        {
            try
            {
                // The four managers run one after another and their returned counts are added up.
                // For example, 3 expenses, 2 lends, 5 notifications and 1 group give 11. A throw
                // from any of them skips the remaining managers and returns SomethingWantWrong.
                int totalRecordDeleted = await _expenseManager.FactoryResetAsync();
                totalRecordDeleted += await _lendManager.FactoryResetAsync();
                totalRecordDeleted += await _notificationManager.FactoryResetAsync();
                totalRecordDeleted += await _userGroupManager.FactoryResetAsync();

                return Ok(totalRecordDeleted);
            }
            catch (Exception ex)
            {
                _logger.LogError($"SettingsEdit Error: {ex.Message}");
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <summary>
        /// Builds an HMAC-SHA256 signed JWT that expires seven days after the current UTC time.
        /// Audience, issuer and secret are read from the Jwt configuration section on every call.
        /// </summary>
        private async Task<string> GenerateBearerTokenAsync(User user)
        {
            var roles = await _userManager.GetRolesAsync(user);
            var tokenHandler = new JwtSecurityTokenHandler();
            // The secret string becomes key bytes through ASCII encoding, which turns each
            // non-ASCII character into a '?' byte.
            var key = Encoding.ASCII.GetBytes(_configuration.GetValue<string>("Jwt:secret"));
            // The claims carry the user id, UserName, first and last name joined by a space, and
            // the phone number, or an empty string when there is none. All roles go into one
            // comma-joined claim, so Consumer and Admin become the single value "Consumer,Admin"
            // rather than two role claims.
            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(new Claim[]
                {
                    new Claim(ClaimTypes.NameIdentifier, user.Id),
                    new Claim(ClaimTypes.Name, user.UserName),
                    new Claim(ClaimTypes.GivenName, user.FirstName + " " + user.LastName),
                    new Claim(ClaimTypes.MobilePhone, user.PhoneNumber ?? ""),
                    new Claim(ClaimTypes.Role, string.Join(",", roles)),
                }),
                Audience = _configuration.GetValue<string>("Jwt:Audience"),
                Issuer = _configuration.GetValue<string>("Jwt:Issuer"),
                Expires = DateTime.UtcNow.AddDays(7),
                SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), SecurityAlgorithms.HmacSha256Signature)
            };
            // CreateToken builds the token object, and WriteToken serializes it to the compact
            // header.payload.signature string that clients send back.
            var token = tokenHandler.CreateToken(tokenDescriptor);

            return tokenHandler.WriteToken(token);
        }

        /// <summary>
        /// Creates the user's app settings record, keyed by user id, when none exists, and does
        /// nothing when one already exists. Errors are logged and swallowed, so the sign-up or
        /// sign-in that called it still completes.
        /// </summary>
        private async Task SyncUserSettings(User user)
        {
            try
            {
                var settingExists = await _appUserManager.IsUserSettingExistAsync(user.Id);
                if (!settingExists)
                {
                    await _appUserManager.AddAsync(user.Id);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"Sync User Settings Error: {ex.Message}");
            }
        }
    }
}
