/*
 * Stores expense settlements and reads them by id or by participant id.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface IExpenseSettlementRepository
{
    Task AddAsync(ExpenseSettlement entity);
    void Edit(ExpenseSettlement entity);
    /// <summary>
    /// Resolves a currency id from a user id alone, without any settlement id.
    /// </summary>
    Task<int> GetCurrencyId(string userId);
    Task<ExpenseSettlementEditDto?> GetForEditAsync(int id);
    Task<IList<ExpenseSettlementListItemDto>> GetListAsync(int participantId);
    Task<ExpenseSettlement?> GetAsync(int id);
}
