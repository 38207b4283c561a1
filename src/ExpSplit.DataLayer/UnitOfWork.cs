/*
 * Wraps the request-scoped DataContext so managers can save the changes that repositories staged,
 * and can group them in a transaction. Commit and Rollback act on the transaction begun on the
 * same context; EF throws InvalidOperationException when there is none.
 */
using ExpSplit.Infrastructure;

namespace ExpSplit.DataLayer;

public class UnitOfWork : IUnitOfWork
{
    private readonly DataContext _dataContext;

    public UnitOfWork(DataContext dataContext)
    {
        _dataContext = dataContext;
    }

    public void BeginTransaction() => _dataContext.Database.BeginTransaction();

    public async Task BeginTransactionAsync() => await _dataContext.Database.BeginTransactionAsync();

    public int SaveChanges() => _dataContext.SaveChanges();

    public async Task<int> SaveChangesAsync() => await _dataContext.SaveChangesAsync();

    public void Commit() => _dataContext.Database.CommitTransaction();

    public void Rollback() => _dataContext.Database.RollbackTransaction();
}
