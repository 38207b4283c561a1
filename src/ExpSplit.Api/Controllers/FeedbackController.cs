/*
 * Accepts feedback from authenticated users at POST Api/Feedback/Add. It validates the body,
 * stores it through IFeedbackManager and returns the new id, logging any failure and answering 400
 * SomethingWantWrong.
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
public class FeedbackController : ControllerBase
{
    private readonly ILogger<FeedbackController> _logger;
    private readonly IFeedbackManager _feedbackManager;

    public FeedbackController(ILogger<FeedbackController> logger, IFeedbackManager feedbackManager)
    {
        _logger = logger;
        _feedbackManager = feedbackManager;
    }

    [HttpPost]
    [Route("Add")]
    public async Task<IActionResult> Add([FromBody] FeedbackAddModel model)
    {
        // An invalid body never reaches the manager; the 400 carries the error list built from
        // ModelState.
        if (!ModelState.IsValid) return BadRequest(this.GetErrorList(ModelState));

        try
        {
            var id = await _feedbackManager.AddAsync(model);
            return Ok(new AddResponseDto { Id = id });
        }
        catch (Exception ex)
        {
            _logger.LogError("Add Error: " + ex.Message);
            return BadRequest("SomethingWantWrong");
        }
    }
}
