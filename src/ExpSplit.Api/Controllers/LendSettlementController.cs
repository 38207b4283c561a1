/*
 * Exposes add, edit, fetch-for-edit and delete endpoints for lend settlements under
 * Api/LendSettlement, passing each request to the injected ILendSettlementManager. Add and Edit
 * reject an invalid model with 400 and the GetErrorList output before the manager is called;
 * unlike the lend endpoints, no date rule is checked here. Any exception from the manager is
 * logged by message only and answered with 400 and the fixed "SomethingWantWrong" key.
 */
using System;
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
    public class LendSettlementController : ControllerBase
    {
        #region Properties

        private readonly ILogger<LendSettlementController> _logger;
        private readonly ILendSettlementManager _lendSettlementManager;

        #endregion

        #region Ctors

        public LendSettlementController(ILogger<LendSettlementController> logger, ILendSettlementManager lendSettlementManager)
        {
            _logger = logger;
            _lendSettlementManager = lendSettlementManager;
        }

        #endregion

        #region Methods

        [HttpPost]
        [Route("Add")]
        public async Task<IActionResult> Add([FromBody] LendSettlementAddModel model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState.GetErrorList());
            }

            try
            {
                // The manager returns the new settlement's id, which is sent back inside
                // AddResponseDto.
                int Id = await _lendSettlementManager.AddAsync(model);
                return Ok(new AddResponseDto { Id = Id });
            }
            catch (Exception exc)
            {
                _logger.LogError("Add Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpPost]
        [Route("Edit")]
        public async Task<IActionResult> Edit([FromBody] LendSettlementEditModel model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState.GetErrorList());
            }

            try
            {
                await _lendSettlementManager.EditAsync(model);

                // The response echoes the id from the request body; the outcome of EditAsync is
                // seen only through whether it throws.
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
                LendSettlementEditDto result = await _lendSettlementManager.GetForEditAsync(id);
                // A null result means no settlement for this id and becomes 404 rather than an
                // empty 200.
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

        [HttpPost]
        [Route("Delete/{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete is a POST with the id in the path and returns 200 with no body once the
                // manager finishes without throwing.
                await _lendSettlementManager.DeleteAsync(id);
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
