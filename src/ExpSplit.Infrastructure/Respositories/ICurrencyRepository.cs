/*
 * Stores currencies, finds one by its symbol or finds the primary one, and lists them all as DTOs.
 */
namespace ExpSplit.Infrastructure.Respositories
{
    public interface ICurrencyRepository
    {
        Task AddAsync(Currency entity);
        void Edit(Currency entity);
        Task<Currency?> GetBySymbolAsync(string symbol);
        Task<List<CurrencyListItemDto>> GetListAsync();
        Task<Currency?> GetPrimaryCurrencyAsync();
        /// <summary>
        /// Despite its name, this returns the whole Currency entity for an id, and the result is
        /// nullable.
        /// </summary>
        Task<Currency?> GetSymbolById(int id);
    }
}
