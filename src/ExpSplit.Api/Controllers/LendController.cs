/*
 * Exposes the lend endpoints under the Api/Lend prefix, each action passing its input straight to
 * the injected ILendManager and turning the outcome into an HTTP response. Add and Edit first
 * check model state and then check that the lend date is not after the due date, and only a
 * request passing both reaches the manager. Every action wraps the manager call in a try/catch
 * that logs only the exception message and answers 400 with the fixed key "SomethingWantWrong", so
 * callers never get a 500 or the exception text. Reads that get null back from the manager become
 * 404.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using ExpSplit.Api.Helpers;
using ExpSplit.Dtos;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Models;

namespace ExpSplit.Api.Controllers
{
    [ApiController]
    [Authorize]
    [Route("Api/[controller]")]
    [Produces("application/json")]
    public class LendController : ControllerBase
    {
        #region Properties

        private readonly ILogger<LendController> _logger;
        private readonly ILendManager _lendManager;

        #endregion

        #region Ctors

        public LendController(ILogger<LendController> logger, ILendManager lendManager)
        {
            _logger = logger;
            _lendManager = lendManager;
        }

        #endregion

        #region Methods

        [HttpPost]
        [Route("Add")]
        public async Task<IActionResult> Add([FromBody] LendAddModel model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState.GetErrorList());
            }

            // CompareTo above zero rejects only a lend date later than the due date, so equal
            // dates pass; for example lend day 10 with due day 5 gives 400 with this key, while
            // day 5 with day 5 goes on to the manager.
            if (model.LendDate.CompareTo(model.DueDate) > 0)
            {
                return BadRequest("LendDateShouldBeLessThenDueDate");
            }

            try
            {
                int Id = await _lendManager.AddAsync(model);
                return Ok(new AddResponseDto { Id = Id });
            }
            catch (Exception exc)
            {
                // Only exc.Message is logged, so the stack trace and any inner exception are not
                // recorded here.
                _logger.LogError("Add Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpPost]
        [Route("Edit")]
        public async Task<IActionResult> Edit([FromBody] LendEditModel model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState.GetErrorList());
            }

            // Same rule as in Add, so an edit cannot leave the lend date after the due date.
            if (model.LendDate.CompareTo(model.DueDate) > 0)
            {
                return BadRequest("LendDateShouldBeLessThenDueDate");
            }

            try
            {
                await _lendManager.EditAsync(model);

                // The id in the response is echoed from the request body, not read back from the
                // manager.
                return Ok(new EditResponseDto { Id = model.Id });
            }
            catch (Exception exc)
            {
                _logger.LogError("Edit Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("GetForEdit/{id}")]
        public async Task<IActionResult> GetForEdit(int id)
        {
            try
            {
                LendEditDto result = await _lendManager.GetForEditAsync(id);
                if(result == null)
                {
                    return NotFound();
                }
                return Ok(result);
            }
            catch (Exception exc)
            {
                _logger.LogError("GetForEdit Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("List")]
        public async Task<IActionResult> GetList([FromQuery] LendFilterModel model)
        {
            try
            {
                // Filter values are bound from the query string into LendFilterModel; only a null
                // table becomes 404.
                TableDto<LendListItemDto> result = await _lendManager.GetListAsync(model);
                if (result == null)
                {
                    return NotFound();
                }
                return Ok(result);
            }
            catch (Exception exc)
            {
                _logger.LogError("GetList Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        /// <summary>
        /// The bare "{id}" route sits beside literal routes such as List and GetOverview; ASP.NET
        /// Core attribute routing ranks literal segments above parameters, so those paths do not
        /// reach this action.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public async Task<IActionResult> GetDetail(int id)
        {
            try
            {
                LendDetailDto result = await _lendManager.GetDetailAsync(id);
                if (result == null)
                {
                    return NotFound();
                }
                return Ok(result);
            }
            catch (Exception exc)
            {
                _logger.LogError("GetDetail Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("GetOverview")]
        public async Task<IActionResult> GetOverview()
        {
            try
            {
                // Unlike the other reads here, a null result is not turned into 404.
                return Ok(await _lendManager.GetOverviewAsync());
            }
            catch (Exception exc)
            {
                _logger.LogError("GetOverview Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("GetContactLend")]
        public async Task<IActionResult> GetContactLendAsync([FromQuery] int? id, [FromQuery] string? contactUserId)
        {
            try
            {
                // Both query values are optional and passed through unchanged, so either or both
                // may be null when the manager receives them.
                return Ok(await _lendManager.GetContactLendAsync(id, contactUserId));
            }
            catch (Exception exc)
            {
                _logger.LogError("GetContactLend Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpPost]
        [Route("Delete/{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Deletion is a POST with the id in the path; a call that does not throw returns
                // 200 with no body.
                await _lendManager.DeleteAsync(id);
                return Ok();
            }
            catch (Exception exc)
            {
                _logger.LogError("Delete Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        #endregion
    }
}
