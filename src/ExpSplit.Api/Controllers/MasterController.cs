/*
 * Serves reference lists of currencies and languages, plus API call counts, under Api/Master, each
 * read from the injected IMasterManager. Every action has the same shape: null from the manager
 * becomes 404, a list is returned as 200, and an exception is logged by message and answered with
 * 400 and the fixed "SomethingWantWrong" key.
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
using ExpSplit.Infrastructure;

namespace ExpSplit.Api.Controllers
{
    /// <summary>
    /// The class-level [Authorize] covers the currency and language lists; GetApiCallCount opts out
    /// with its own attribute.
    /// </summary>
    [ApiController]
    [Authorize]
    [Route("Api/[controller]")]
    [Produces("application/json")]
    public class MasterController : ControllerBase
    {
        #region Properties

        private readonly ILogger<MasterController> _logger;
        private readonly IMasterManager _masterManager;

        #endregion

        #region Ctors

        public MasterController(ILogger<MasterController> logger, IMasterManager masterManager)
        {
            _logger = logger;
            _masterManager = masterManager;
        }

        #endregion

        #region Methods

        [HttpGet]
        [Route("Currencies")]
        public async Task<IActionResult> GetCurrencies()
        {
            try
            {
                List<CurrencyListItemDto> result = await _masterManager.GetCurrencies();
                // Only null counts as not found; an empty list still comes back as 200 with an
                // empty array.
                if (result == null)
                {
                    return NotFound();
                }
                return Ok(result);
            }
            catch (Exception exc)
            {
                _logger.LogError("GetCurrencies Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }


        [HttpGet]
        [Route("Languages")]
        public async Task<IActionResult> GetLanguages()
        {
            try
            {
                List<LanguageListItemDto> result = await _masterManager.GetLanguages();
                if (result == null)
                {
                    return NotFound();
                }
                return Ok(result);
            }
            catch (Exception exc)
            {
                _logger.LogError("GetLanguages Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("ApiCalls")]
        [AllowAnonymous]
        public async Task<IActionResult> GetApiCallCount()
        {
            try
            {
                List<ApiCallCountDto> result = await _masterManager.GetApiCallCountsAsync();
                if (result == null)
                {
                    return NotFound();
                }
                return Ok(result);
            }
            catch (Exception exc)
            {
                _logger.LogError("GetLanguages Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        #endregion
    }
}
