using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.DataLayer.Repositories
{
    public class LanguageRepository : ILanguageRepository
    {
        private readonly DataContext _dataContext;

        public LanguageRepository(DataContext dataContext) 
        {
            _dataContext = dataContext;
        }
        public async Task AddAsync(Language entity)
        {
            await _dataContext.Languages.AddAsync(entity);
        }

        public void Edit(Language entity)
        {
            _dataContext.Languages.Update(entity);
        }

        public async Task<Language?> GetBySymbolAsync(string symbol)
        {
            // Returns null when no language has this symbol or when every match is Deleted.
            return await _dataContext.Languages.FirstOrDefaultAsync(x => x.Symbol == symbol && x.Status != RecordStatus.Deleted);
        }

        public async Task<List<LanguageListItemDto>> GetListAsync()
        {
            // Titles come back in reverse order (Z to A), and Deleted languages are left out.
            return await _dataContext.Languages
                .Where(x => x.Status != RecordStatus.Deleted)
                .Select(x => new LanguageListItemDto
                {
                    Id = x.Id,
                    Symbol = x.Symbol,
                    Title = x.Title,
                })
                .AsNoTracking()
                .OrderByDescending(x => x.Title)
                .ToListAsync();
        }
    }
}
