/*
 * Exposes notification listing, read-marking, undo and delete under Api/Notification, each
 * forwarding to the injected INotificationManager. The listing returns the manager's
 * GetNotificationDto, or 404 on null. The state-changing actions throw away the manager's return
 * value with a discard assignment and answer 200 with no body as long as no exception is thrown.
 * Exceptions are logged by message only and mapped to 400 with the fixed "SomethingWantWrong" key.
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
using ExpSplit.Utilities;

namespace ExpSplit.Api.Controllers
{
    [ApiController]
    [Authorize]
    [Route("Api/[controller]")]
    [Produces("application/json")]
    public class NotificationController : ControllerBase
    {
        #region Properties

        private readonly ILogger<NotificationController> _logger;
        private readonly INotificationManager _notificationManager;

        #endregion

        #region Ctors

        public NotificationController(
            ILogger<NotificationController> logger,
            INotificationManager notificationManager)
        {
            _logger = logger;
            _notificationManager = notificationManager;
        }

        #endregion

        #region Methods

        [HttpGet]
        [Route("List")]
        public async Task<IActionResult> GetNotificationList([FromQuery] Constants.NotificationType type = Constants.NotificationType.New)
        {
            try
            {
                GetNotificationDto result = await _notificationManager.GetNotificationsAsync(type);
                if (result == null)
                {
                    return NotFound();
                }
                return Ok(result);
            }
            catch (Exception exc)
            {
                _logger.LogError("GetNotificationList Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("make-as-read/{id}")]
        public async Task<IActionResult> MakeAsRead(int id)
        {
            try
            {
                // Whatever value MakeAsReadAsync reports is dropped, so any result still yields
                // 200; only an exception produces 400.
                _ = await _notificationManager.MakeAsReadAsync(id);
                return Ok();
            }
            catch (Exception exc)
            {
                _logger.LogError("MakeAsRead Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("make-as-read-all")]
        public async Task<IActionResult> MakeAsReadAll()
        {
            try
            {
                // Takes no id; the manager alone decides which notifications are marked.
                _ = await _notificationManager.MakeAsReadAllAsync();
                return Ok();
            }
            catch (Exception exc)
            {
                _logger.LogError("MakeAsReadAll Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpGet]
        [Route("Undo/{id}")]
        public async Task<IActionResult> UndoNotification(int id)
        {
            try
            {
                // Reversal is by the notification id from the path; as with the other updates, the
                // manager's return value does not change the 200 response.
                _ = await _notificationManager.UndoNotificationAsync(id);
                return Ok();
            }
            catch (Exception exc)
            {
                _logger.LogError("UndoNotification Error: " + exc.Message);
                return BadRequest("SomethingWantWrong");
            }
        }

        [HttpPost]
        [Route("Delete")]
        public async Task<IActionResult> Delete([FromBody] NotificationDeleteModel model)
        {
            try
            {
                _ = await _notificationManager.DeleteAsync(model);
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
