/*
 * Stores languages, finds one by its symbol and lists them as DTOs, in the same shape as the
 * currency repository.
 */
namespace ExpSplit.Infrastructure.Respositories
{
    public interface ILanguageRepository
    {
        Task AddAsync(Language entity);
        void Edit(Language entity);
        Task<Language?> GetBySymbolAsync(string symbol);
        Task<List<LanguageListItemDto>> GetListAsync();
    }
}
