/*
 * Adds, edits, reads and deletes lend settlements; unlike expense settlements, it has no list
 * method.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface ILendSettlementManager
{
    Task<int> AddAsync(LendSettlementAddModel model);
    Task<int> EditAsync(LendSettlementEditModel model);
    Task<LendSettlementEditDto?> GetForEditAsync(int id);
    Task<int> DeleteAsync(int id);
}
