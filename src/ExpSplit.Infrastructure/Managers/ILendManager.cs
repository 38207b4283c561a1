/*
 * Manages lends with methods close to the expense manager's: create, edit, delete, detail, a paged
 * list, an overview, per-contact lists, a rate multiplier update and a factory reset.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface ILendManager
{
    Task<int> AddAsync(LendAddModel model);
    Task<int> EditAsync(LendEditModel model);
    /// <summary>
    /// Unlike the other lookups here, the edit lookup is declared non-nullable.
    /// </summary>
    Task<LendEditDto> GetForEditAsync(int id);
    Task<LendDetailDto?> GetDetailAsync(int id);
    Task<TableDto<LendListItemDto>> GetListAsync(LendFilterModel model);
    Task<OverviewDto> GetOverviewAsync();
    Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string? contactUserId);
    Task<bool> UpdateAllDefaultRateMultiplier();
    Task<int> DeleteAsync(int id);
    Task<int> FactoryResetAsync();
}
