/*
 * Records user feedback: AddAsync stages a Feedback entity in the DataContext's Feedbacks set, and
 * it reaches the database only when the context is saved later.
 */
using System.Threading.Tasks;

using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;

namespace ExpSplit.DataLayer.Repositories
{
    public class FeedbackRespository : IFeedbackRespository
    {
        private readonly DataContext _dataContext;

        public FeedbackRespository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(Feedback entity)
        {
            await _dataContext.Feedbacks.AddAsync(entity);
        }
    }
}
