/*
 * Only adding is supported here; feedback entities cannot be read or edited through this
 * interface.
 */
namespace ExpSplit.Infrastructure.Respositories
{
    public interface IFeedbackRespository
    {
        Task AddAsync(Feedback entity);
    }
}
