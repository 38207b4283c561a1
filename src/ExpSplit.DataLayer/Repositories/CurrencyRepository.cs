/*
 * Reads currencies and stages changes to them through the shared DataContext. The lookups by
 * symbol and by primary flag, and the list, skip rows whose status is Deleted, while the lookup by
 * id does not. Add and Edit only stage changes until SaveChanges.
 */
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.DataLayer.Repositories
{
    public class CurrencyRepository : ICurrencyRepository
    {
        private readonly DataContext _dataContext;

        public CurrencyRepository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(Currency entity)
        {
            await _dataContext.Currencies.AddAsync(entity);
        }

        public void Edit(Currency entity)
        {
            _dataContext.Currencies.Update(entity);
        }

        public async Task<Currency?> GetBySymbolAsync(string symbol)
        {
            // The result is tracked, so edits to it are written by the next SaveChanges; if two
            // non-deleted rows share a symbol, which one is returned is not fixed.
            return await _dataContext.Currencies.FirstOrDefaultAsync(x => x.Symbol == symbol && x.Status != RecordStatus.Deleted);
        }

        public async Task<Currency?> GetSymbolById(int id)
        {
            // Returns the whole tracked entity, including a deleted one.
            return await _dataContext.Currencies.FirstOrDefaultAsync(x => x.Id == id);
        }

        public async Task<Currency?> GetPrimaryCurrencyAsync()
        {
            // Unlike CommonHelper.GetPrimaryCurrencyAsync, this returns null instead of throwing
            // when there is no primary currency, and it ignores deleted rows.
            return await _dataContext.Currencies.FirstOrDefaultAsync(x => x.IsPrimary && x.Status != RecordStatus.Deleted);
        }

        public async Task<List<CurrencyListItemDto>> GetListAsync()
        {
            return await _dataContext.Currencies
                .Where(x => x.Status != RecordStatus.Deleted)
                .Select(x => new CurrencyListItemDto
                {
                    Id = x.Id,
                    Symbol = x.Symbol,
                    Title = x.Title,
                    IsPrimary = x.IsPrimary
                })
                .AsNoTracking()
                .OrderBy(x => x.Symbol)
                .ToListAsync();
        }
    }
}
