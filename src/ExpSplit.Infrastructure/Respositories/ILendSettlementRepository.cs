/*
 * Stores lend settlements and reads them by id; GetCurrencyId resolves a currency from a user id
 * alone, as the expense settlement repository does.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface ILendSettlementRepository
{
    Task AddAsync(LendSettlement entity);
    void Edit(LendSettlement entity);
    Task<int> GetCurrencyId(string userId);
    Task<LendSettlementEditDto?> GetForEditAsync(int id);
    Task<LendSettlement?> GetAsync(int id);
}
