/*
 * Exposes authenticated endpoints under Api/ExpenseSettlement to add, edit, fetch, list and delete
 * settlements through IExpenseSettlementManager. Add and Edit validate the body first and answer
 * with GetErrorList output on failure. Every manager call is wrapped so that an exception is
 * logged and the client receives 400 SomethingWantWrong. Lists are scoped to one participant id
 * taken from the query string.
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
public class ExpenseSettlementController : ControllerBase
{
    private readonly ILogger<ExpenseSettlementController> _logger;
    private readonly IExpenseSettlementManager _expenseSettlementManager;

    /// <summary>
    /// Both dependencies are supplied by the ASP.NET Core container. The controller holds no other
    /// state, so each request works only through the manager.
    /// </summary>
    public ExpenseSettlementController(ILogger<ExpenseSettlementController> logger, IExpenseSettlementManager expenseSettlementManager)
    {
        _logger = logger;
        _expenseSettlementManager = expenseSettlementManager;
    }

    [HttpPost]
    [Route("Add")]
    public async Task<IActionResult> Add([FromBody] ExpenseSettlementAddModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            var id = await _expenseSettlementManager.AddAsync(model);
            // Returns the id produced by the manager so the client can address the new settlement
            // in GetForEdit or Delete.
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
    public async Task<IActionResult> Edit([FromBody] ExpenseSettlementEditModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            await _expenseSettlementManager.EditAsync(model);
            // The id in the response comes from the request body.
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
            var vm = await _expenseSettlementManager.GetForEditAsync(id);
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
    public async Task<IActionResult> GetList([FromQuery] int participantId)
    {
        try
        {
            var table = await _expenseSettlementManager.GetListAsync(participantId);
            // A null list is reported as 404, while an empty one still returns 200.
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

    [HttpPost]
    [Route("Delete/{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            await _expenseSettlementManager.DeleteAsync(id);
            return Ok();
        }
        catch (Exception ex)
        {
            _logger.LogError("Delete Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }
}
