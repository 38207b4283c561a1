/*
 * Serves authenticated CRUD endpoints under Api/ExpenseCategory, backed by
 * IExpenseCategoryManager, plus a get-select-items endpoint for pick lists. Add and Edit run in a
 * fixed order: model validation, then a name check through IsExistAsync, then the write. A taken
 * name stops the request with 400 CategoryAlreadyExist before anything is written. Manager
 * failures inside the try blocks are logged and mapped to 400 SomethingWantWrong.
 */
using ExpSplit.Api.Helpers;
using ExpSplit.Dtos;
using ExpSplit.Dtos.ExpenseCategory;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Models.ExpenseCategory;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace ExpSplit.Api.Controllers;

[ApiController]
[Authorize]
[Route("Api/[controller]")]
[Produces("application/json")]
public class ExpenseCategoryController : ControllerBase
{
    private readonly ILogger<ExpenseCategoryController> _logger;
    private readonly IExpenseCategoryManager _expenseCategoryManager;

    public ExpenseCategoryController(ILogger<ExpenseCategoryController> logger, IExpenseCategoryManager expenseCategoryManager)
    {
        _logger = logger;
        _expenseCategoryManager = expenseCategoryManager;
    }

    [HttpPost]
    [Route("Add")]
    public async Task<IActionResult> Add([FromBody] AddExpenseCategoryModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        // A null Name is checked as the empty string. This lookup sits outside the try, so an
        // exception here is not turned into the SomethingWantWrong response.
        var isExist = await _expenseCategoryManager.IsExistAsync(model.Name ?? "");
        if (isExist)
        {
            return BadRequest("CategoryAlreadyExist");
        }

        try
        {
            var id = await _expenseCategoryManager.AddAsync(model);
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
    public async Task<IActionResult> Edit([FromBody] EditExpenseCategoryModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        // Uses the IsExistAsync overload that also receives model.Id. As in Add, a null Name
        // becomes the empty string, and a true result blocks the edit before EditAsync is reached.
        var isExist = await _expenseCategoryManager.IsExistAsync(model.Id, model.Name ?? "");
        if (isExist)
        {
            return BadRequest("CategoryAlreadyExist");
        }

        try
        {
            await _expenseCategoryManager.EditAsync(model);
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
            var vm = await _expenseCategoryManager.GetForEditAsync(id);
            // A null result from the manager is reported as 404.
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
    [Route("get-select-items")]
    public async Task<IActionResult> GetSelectItems()
    {
        try
        {
            // Whatever the manager returns is sent as-is, with no null check, unlike GetForEdit.
            return Ok(await _expenseCategoryManager.GetSelectItemsAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError("GetSelectItems Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    /// <summary>
    /// Success returns an empty 200. Any manager exception, whatever its cause, becomes 400
    /// SomethingWantWrong.
    /// </summary>
    [HttpPost]
    [Route("Delete/{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            await _expenseCategoryManager.DeleteAsync(id);
            return Ok();
        }
        catch (Exception ex)
        {
            _logger.LogError("Delete Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }
}
