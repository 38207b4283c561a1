/*
 * Adds, edits, reads, deletes and lists expense settlements; the list is fetched per participant
 * id rather than per user.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface IExpenseSettlementManager
{
    Task<int> AddAsync(ExpenseSettlementAddModel model);
    Task<int> EditAsync(ExpenseSettlementEditModel model);
    Task<ExpenseSettlementEditDto?> GetForEditAsync(int id);
    Task<IList<ExpenseSettlementListItemDto>> GetListAsync(int participantId);
    Task<int> DeleteAsync(int id);
}
