/*
 * Saves feedback given as a FeedbackAddModel and returns an int result.
 */
namespace ExpSplit.Infrastructure.Managers
{
    public interface IFeedbackManager
    {
        Task<int> AddAsync(FeedbackAddModel model);
    }
}
