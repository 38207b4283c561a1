/*
 * Builds Feedback from a model, recording the caller as both owner and creator, stamped with the
 * current time and Active status.
 */
using ExpSplit.Entities;
using ExpSplit.Models;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class FeedbackFactory
    {
        public static Feedback Create(FeedbackAddModel model, string userId)
        {
            return new Feedback
            {
                UserId = userId,
                Rate = model.Rate,
                Description = model.Description,
                Status = RecordStatus.Active,
                CreatedBy = userId,
                CreatedOn = AppUtility.GetDateTime()
            };
        }
    }
}
