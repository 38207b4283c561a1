/*
 * Controls a transaction: beginning and saving come in sync and async forms, while commit and
 * rollback are sync only.
 */
namespace ExpSplit.Infrastructure
{
    public interface IUnitOfWork
    {
        void BeginTransaction();
        Task BeginTransactionAsync();
        int SaveChanges();
        Task<int> SaveChangesAsync();
        void Commit();
        void Rollback();
    }
}
