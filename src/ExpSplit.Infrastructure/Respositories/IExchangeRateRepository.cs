/*
 * Stores exchange rates and provides edit DTOs, filtered paged tables and deletion by id.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface IExchangeRateRepository
{
    Task AddAsync(ExchangeRate entity);
    void Edit(ExchangeRate entity);
    Task<ExchangeRate?> GetAsync(int id);
    Task<ExchangeRateEditDto?> GetForEditAsync(int id);
    Task<TableDto<ExchangeRateListItemDto>> GetListAsync(FilterModel model);
    /// <summary>
    /// Looks up a rate from a currency id together with a date and time; the result is nullable.
    /// </summary>
    Task<ExchangeRate?> GetExchangeRateByCurrencyId(int currencyId, DateTime datetime);
    Task<int> DeleteAsync(int id);
}
