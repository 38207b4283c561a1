/*
 * Exposes authenticated JSON endpoints under Api/ExchangeRate that add, edit, fetch, list and
 * delete exchange rates by handing each request straight to IExchangeRateManager. Every action
 * wraps its manager call in a try block. On an exception it logs the message and answers 400 with
 * the fixed text SomethingWantWrong, so callers cannot tell which step failed. Add and Edit first
 * reject invalid bodies with the list built by GetErrorList.
 */
using ExpSplit.Api.Helpers;
using ExpSplit.Dtos;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace ExpSplit.Api.Controllers;

/// <summary>
/// Under [Authorize], a request without an authenticated user is refused before any action here
/// runs.
/// </summary>
[ApiController]
[Authorize]
[Route("Api/[controller]")]
[Produces("application/json")]
public class ExchangeRateController : ControllerBase
{
    private readonly ILogger<ExchangeRateController> _logger;
    private readonly IExchangeRateManager _exchangeRateManager;

    public ExchangeRateController(ILogger<ExchangeRateController> logger, IExchangeRateManager exchangeRateManager)
    {
        _logger = logger;
        _exchangeRateManager = exchangeRateManager;
    }

    [HttpPost]
    [Route("Add")]
    public async Task<IActionResult> Add([FromBody] ExchangeRateAddModel model)
    {
        // [ApiController] normally answers invalid bodies with 400 before the action runs. This
        // check returns the GetErrorList form when that automatic response is switched off.
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            var id = await _exchangeRateManager.AddAsync(model);
            // The new id from the manager is returned so the client can follow up with
            // GetForEdit/{id}.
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
    public async Task<IActionResult> Edit([FromBody] ExchangeRateEditModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));
      

        try
        {
            await _exchangeRateManager.EditAsync(model);
            // The response echoes the id from the request body, not a value read back from
            // storage.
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
            var vm = await _exchangeRateManager.GetForEditAsync(id);
            // A null result means the manager found no rate for this id, and it is reported as 404
            // rather than as 200 with an empty body.
            if (vm==null)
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
    public async Task<IActionResult> GetList([FromQuery] FilterModel model)
    {
        try
        {
            var table = await _exchangeRateManager.GetListAsync(model);
            if (table == null)
            {
                return NotFound();
            }
            return Ok(table);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetList Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    /// <summary>
    /// Deletion is a POST to Api/ExchangeRate/Delete/{id}, and success returns an empty 200.
    /// </summary>
    [HttpPost]
    [Route("Delete/{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            await _exchangeRateManager.DeleteAsync(id);
            return Ok();
        }
        catch (Exception ex)
        {
            _logger.LogError("Delete Error"  + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }
}
