/*
 * Stores feedback from the signed-in user. AddAsync builds the entity with FeedbackFactory and the
 * user id taken from the HTTP context, adds it, commits through the unit of work and returns the
 * new entity's Id.
 */
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Utilities;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System.Security.Claims;

namespace ExpSplit.Managers
{
    public class FeedbackManager : IFeedbackManager
    {
        private readonly ILogger _logger;
        private readonly IUnitOfWork _unitOfWork;
        private readonly IFeedbackRespository _feedbackRespository;
        private readonly string _userId;

        public FeedbackManager(
            ILogger<FeedbackManager> logger,
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            IFeedbackRespository feedbackRespository)
        {
            _logger = logger;
            _unitOfWork = unitOfWork;
            _feedbackRespository = feedbackRespository;
            // Falls back to an empty string when the request has no HTTP context or user, so the
            // factory then receives an empty id.
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }
        public async Task<int> AddAsync(FeedbackAddModel model)
        {
              var entity = FeedbackFactory.Create(model, _userId);
            await _feedbackRespository.AddAsync(entity);
            await _unitOfWork.SaveChangesAsync();

            return entity.Id;
        }
    }
}
