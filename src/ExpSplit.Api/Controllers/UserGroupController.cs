/*
 * Exposes user-group operations over HTTP under Api/UserGroup; the class-level [Authorize]
 * requires an authenticated caller, and each action hands its work to the injected
 * IUserGroupManager. Every action wraps the manager call in try/catch, logs only the exception
 * message, and answers any failure with a 400 whose body is a fixed string, so the client gets the
 * same response for every kind of error. Add and Edit first turn model-binding errors into a 400
 * listing the validation messages, built by ModelStateHelper.
 */
using ExpSplit.Api.Helpers;
using ExpSplit.Dtos;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace ExpSplit.Api.Controllers;

[ApiController]
[Authorize]
[Route("Api/[controller]")]
[Produces("application/json")]
public class UserGroupController : ControllerBase
{
    private readonly ILogger<UserGroupController> _logger;
    private readonly IUserGroupManager _userGroupManager;

    public UserGroupController(ILogger<UserGroupController> logger, IUserGroupManager userGroupManager)
    {
        _logger = logger;
        _userGroupManager = userGroupManager;
    }

    [HttpPost]
    [Route("Add")]
    public async Task<IActionResult> Add([FromBody] UserGroupAddModel model)
    {
        // Stops before the manager is called and returns the flat list of validation messages
        // rather than the per-field dictionary.
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            var id = await _userGroupManager.AddAsync(model);
            // The new id comes back from the manager's AddAsync and is wrapped so the client
            // receives a JSON object instead of a bare number.
            return Ok(new AddResponseDto { Id = id });
        }
        catch (Exception ex)
        {
            _logger.LogError("Add Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpPost]
    [Route("Edit")]
    public async Task<IActionResult> Edit([FromBody] UserGroupEditModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            await _userGroupManager.EditAsync(model);
            // Echoes the id the client sent, since EditAsync returns nothing to read.
            return Ok(new EditResponseDto { Id = model.Id });
        }
        catch (Exception ex)
        {
            _logger.LogError("Edit Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("GetForEdit/{id}")]
    public async Task<IActionResult> GetForEdit(int id)
    {
        try
        {
            var vm = await _userGroupManager.GetForEditAsync(id);
            // A null view model becomes a 404; an exception from the manager still becomes a 400.
            if (vm == null)
            {
                return NotFound();
            }
            return Ok(vm);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetForEdit Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("List")]
    public async Task<IActionResult> GetList([FromQuery] UserGroupFilterModel model)
    {
        try
        {
            // The filter is bound from the query string, and the manager's result is serialized
            // unchanged.
            return Ok(await _userGroupManager.GetListAsync(model));
        }
        catch (Exception ex)
        {
            _logger.LogError("GetList Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("get-select-items")]
    public async Task<IActionResult> GetSelectItems()
    {
        try
        {
            // Calls the manager's GetListAsync with no filter argument, unlike the List action.
            return Ok(await _userGroupManager.GetListAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError("GetSelectItems Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("Members/{id}")]
    public async Task<IActionResult> GetMembers(int id)
    {
        try
        {
            return Ok(await _userGroupManager.GetMembersAsync(id));
        }
        catch (Exception ex)
        {
            _logger.LogError("GetMembers Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    /// <summary>
    /// Deletion is a POST with the id in the route, and success returns an empty 200.
    /// </summary>
    [HttpPost]
    [Route("Delete/{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            await _userGroupManager.DeleteAsync(id);
            return Ok();
        }
        catch (Exception ex)
        {
            _logger.LogError("Delete Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }
}
