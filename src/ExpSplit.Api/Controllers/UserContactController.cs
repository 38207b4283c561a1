/*
 * Exposes authorized JSON endpoints for syncing and reading the caller's contacts and the
 * expenses, lends and pay list tied to them. Each action awaits one call on the injected contact
 * manager and wraps the result in Ok. Any exception is logged with its message and answered with a
 * 400 carrying a fixed text. Only Sync checks model state first, and only GetUserDetail turns a
 * null result into 404. The controller holds no state beyond its two injected dependencies.
 */
using ExpSplit.Api.Helpers;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace ExpSplit.Api.Controllers;

[ApiController]
[Authorize]
[Route("Api/[controller]")]
[Produces("application/json")]
public class UserContactController : ControllerBase
{
    private readonly ILogger<UserContactController> _logger;
    private readonly IUserContactManager _userContactManager;

    public UserContactController(ILogger<UserContactController> logger, IUserContactManager userContactManager)
    {
        _logger = logger;
        _userContactManager = userContactManager;
    }

    [HttpPost]
    [Route("Sync")]
    public async Task<IActionResult> Sync([FromBody] List<UserContactAddModel> model)
    {
        // An invalid body is rejected with the error list before the manager is called, so none of
        // the posted contacts are stored in that case.
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            await _userContactManager.AddRangeAsync(model);
            // A successful sync answers with an empty 200, with no count or echo of what was
            // stored.
            return Ok();
        }
        catch (Exception ex)
        {
            _logger.LogError("Sync Error: " + ex.Message);
            // The client gets the same fixed text for every failure, so the logged message is the
            // only record of what actually went wrong.
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("List")]
    public async Task<IActionResult> GetList()
    {
        try
        {
            return Ok(await _userContactManager.GetListAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError("GetList Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("UserDetail")]
    public async Task<IActionResult> GetUserDetail([FromQuery] int? contactId, [FromQuery] string? contactUserId)
    {
        try
        {
            // Both query values are optional and passed through unchanged; which of them
            // identifies the contact is decided by the manager.
            var vm = await _userContactManager.GetUserDetailAsync(contactId, contactUserId);
            if (vm == null)
            {
                // A null view model becomes a bodiless 404 rather than a 200 with no content.
                return NotFound();
            }
            return Ok(vm);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetUserDetail Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("ContactExpense/{id}")]
    public async Task<IActionResult> GetContactExpense(int id)
    {
        try
        {
            return Ok(await _userContactManager.GetContactExpenseAsync(id));
        }
        catch (Exception ex)
        {
            _logger.LogError("GetContactExpense Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("ContactLend")]
    public async Task<IActionResult> GetContactLend([FromQuery] int? contactId, [FromQuery] string? contactUserId)
    {
        try
        {
            // Takes the same optional pair as UserDetail but passes the manager's result straight
            // to Ok, with no not-found check.
            return Ok(await _userContactManager.GetContactLendAsync(contactId, contactUserId));
        }
        catch (Exception ex)
        {
            _logger.LogError("GetContactLend Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("PayList")]
    public async Task<IActionResult> GetPayList()
    {
        try
        {
            // The action takes no parameters, so the manager alone decides whose pay list is
            // built.
            return Ok(await _userContactManager.GetContactPayListAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError("GetPayList Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }
}
