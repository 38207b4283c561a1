/*
 * Handles authenticated expense endpoints under Api/Expense: create, edit and delete, reads by id
 * for editing or for display, and a filtered list. It also serves reports: category totals per
 * time period, monthly totals for a year, an overview, and expenses tied to a contact. Each action
 * forwards its input to IExpenseManager and maps a null result to 404 where it checks for one.
 * Exceptions are logged and turned into 400 responses. Add and GetOverview add the exception
 * message to the response text, while the other actions send only SomethingWantWrong.
 */
using ExpSplit.Api.Helpers;
using ExpSplit.Dtos;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Api.Controllers;

[ApiController]
[Authorize]
[Route("Api/[controller]")]
[Produces("application/json")]
public class ExpenseController : ControllerBase
{
    private readonly ILogger<ExpenseController> _logger;
    private readonly IExpenseManager _expenseManager;

    public ExpenseController(ILogger<ExpenseController> logger, IExpenseManager expenseManager)
    {
        _logger = logger;
        _expenseManager = expenseManager;
    }

    [HttpPost]
    [Route("Add")]
    public async Task<IActionResult> Add([FromBody] ExpenseAddModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            var id = await _expenseManager.AddAsync(model);
            return Ok(new AddResponseDto { Id = id });
        }
        catch (Exception ex)
        {
            _logger.LogError("Add Error: " + ex.Message);
            // Here the client receives SomethingWantWrong with the exception message appended
            // directly after it, with no separator.
            return BadRequest("SomethingWantWrong"+ex.Message);
        }
    }


    [HttpPost]
    [Route("Edit")]
    public async Task<IActionResult> Edit([FromBody] ExpenseEditModel model)
    {
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            await _expenseManager.EditAsync(model);
            return Ok(new EditResponseDto { Id = model.Id });
        }
        catch (Exception ex)
        {
            _logger.LogError("Edit Error : " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }


    [HttpGet]
    [Route("GetForEdit/{id}")]
    public async Task<IActionResult> GetForEdit(int id)
    {
        try
        {
            var vm = await _expenseManager.GetForEditAsync(id);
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

    /// <summary>
    /// A GET of Api/Expense/5 lands here. Literal routes such as List, CategoryWise and GetOverview
    /// take precedence over this single-parameter pattern, so they are not captured as an id.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public async Task<IActionResult> GetDetail(int id)
    {
        try
        {
            var vm = await _expenseManager.GetDetailAsync(id);
            if (vm == null)
            {
                return NotFound();
            }
            return Ok(vm);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetDetailAsync Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    /// <summary>
    /// ExpenseFilterModel is bound from query string values, and a null result from the manager
    /// becomes 404.
    /// </summary>
    [HttpGet]
    [Route("List")]
    public async Task<IActionResult> GetList([FromQuery] ExpenseFilterModel model)
    {
        try
        {
            var data = await _expenseManager.GetListAsync(model);
            if (data == null)
            {
                return NotFound();
            }
            return Ok(data);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetList Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }


    [HttpGet]
    [Route("CategoryWise")]
    public async Task<IActionResult> GetCategoryWiseExpense([FromQuery] TimePeriod timePeriod)
    {
        try
        {
            // The TimePeriod value comes from the query string and is passed on unchanged; no
            // range check happens in this action.
            var data = await _expenseManager.GetCategoryWiseExpenseAsync(timePeriod);
            if (data == null)
            {
                return NotFound();
            }
            return Ok(data);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetCategoryWiseExpense Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("MonthlyWise")]
    public async Task<IActionResult> GetMonthlyWiseExpense(int year)
    {
        try
        {
            // The year must exceed 2000, so 2000 itself is rejected and 2001 passes. A request
            // without a year binds 0 and also ends here with 400.
            if (year<=2000)
            {
                return BadRequest("YearShouldBeGreaterThan2000.");
            }
            var data = await _expenseManager.GetMonthlyWiseExpenseAsync(year);
            if (data == null)
            {
                return NotFound();
            }
            return Ok(data);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetMonthlyWiseExpense Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    [HttpGet]
    [Route("GetOverview")]
    public async Task<IActionResult> GetOverview()
    {
        try
        {
            // There is no null check: the manager's result is returned as the 200 body.
            return Ok(await _expenseManager.GetOverviewAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError("GetOverview Error: " + ex.Message);
            return BadRequest("SomethingWantWrong"+ex.Message);
        }
    }

    [HttpGet]
    [Route("GetContactExpense")]
    public async Task<IActionResult> GetContactExpenseAsync([FromQuery]int? id,[FromQuery] string? contactUserId)
    {
        try
        {
          var expenses=  await _expenseManager.GetContactExpenseAsync(id, contactUserId);
          return Ok(expenses);
        }
        catch (Exception ex)
        {
            _logger.LogError("GetContactExpense Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

    /// <summary>
    /// Delete is a POST to Delete/{id}. An empty 200 means the manager call completed without
    /// throwing.
    /// </summary>
    [HttpPost]
    [Route("Delete/{id}")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            await _expenseManager.DeleteAsync(id);
            return Ok();
        }
        catch (Exception ex)
        {
            _logger.LogError("Delete Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }

}
