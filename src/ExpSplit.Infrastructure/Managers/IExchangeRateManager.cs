/*
 * Adds, edits, reads, lists and deletes exchange rates; the list is filtered by a FilterModel and
 * comes back as a paged TableDto.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface IExchangeRateManager
{
    Task<int> AddAsync(ExchangeRateAddModel model);
    Task<int> EditAsync(ExchangeRateEditModel model);
    Task<ExchangeRateEditDto?> GetForEditAsync(int id);
    Task<TableDto<ExchangeRateListItemDto>> GetListAsync(FilterModel model);
    Task<int> DeleteAsync(int id);
}
