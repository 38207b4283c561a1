/*
 * Reads exchange-rate rows and stages changes to them through the injected DataContext. AddAsync,
 * Edit and DeleteAsync only mark entities on the context and never save, so the caller must commit
 * afterwards. GetListAsync builds one filtered IQueryable and runs it twice, first to count it and
 * then to fetch a sorted page.
 */
using ExpSplit.Entities;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using Microsoft.EntityFrameworkCore;
using ExpSplit.Utilities;
using System.Linq.Dynamic.Core;
using ExpSplit.Dtos;

namespace ExpSplit.DataLayer.Repositories
{
    public class ExchangeRateRepository : IExchangeRateRepository
    {
        private readonly DataContext _dataContext;

        public ExchangeRateRepository(DataContext dataContext)
        {
            _dataContext = dataContext;

        }

        public async Task AddAsync(ExchangeRate entity)
        {
            await _dataContext.ExchangeRates.AddAsync(entity);
        }

        public void Edit(ExchangeRate entity)
        {
            _dataContext.ExchangeRates.Update(entity);
        }

        /// <summary>
        /// Returns null when no row has this id; the returned entity is tracked, so edits to it go
        /// out with the next save.
        /// </summary>
        public async Task<ExchangeRate> GetAsync(int id)
        {
            return await _dataContext.ExchangeRates.FirstOrDefaultAsync(x => x.Id == id);
        }

        public async Task<ExchangeRateEditDto> GetForEditAsync(int id)
        {
            return await _dataContext.ExchangeRates.Where(x => x.Id == id)
                .Select(x => new ExchangeRateEditDto
                {
                    Id = x.Id,
                    CurrencyId = x.CurrencyId,
                    Price = x.Price,
                    Date = x.Date
                })
                .FirstOrDefaultAsync();
        }

        public async Task<TableDto<ExchangeRateListItemDto>> GetListAsync(FilterModel model)
        {
            // The sort is a dynamic LINQ string applied to the projected query, so it must name
            // properties of ExchangeRateListItemDto.
            string sortExpression = model.SortExpression();
            int recordsToSkip = model.RecordsToSkip();
            // A null FilterKey keeps every row; otherwise a rate matches when the text of its date
            // contains the key anywhere.
            IQueryable<ExchangeRateListItemDto> items = _dataContext.ExchangeRates
                .Where(rate => model.FilterKey == null || EF.Functions.Like(rate.Date.ToString(), "%" + model.FilterKey + "%"))
                .Select(rate => new ExchangeRateListItemDto
                {
                    Id = rate.Id,
                    CurrencyId = rate.CurrencyId,
                    Price = rate.Price,
                    Date = rate.Date
                })
                .AsNoTracking();
            // TotalCount counts the whole table and ignores the filter, while FilteredRecords
            // counts only matching rows, so a pager can show both.
            TableDto<ExchangeRateListItemDto> table = new() { TotalCount = await _dataContext.ExchangeRates.CountAsync() };
            table.FilteredRecords = await items.CountAsync();
            table.Items = await items.OrderBy(sortExpression).Skip(recordsToSkip).Take(model.PageSize).ToListAsync();

            return table;
        }

        public async Task<ExchangeRate> GetExchangeRateByCurrencyId(int currencyId , DateTime datetime)
        {
            // Round-tripping through the short date string drops the time of day, so an afternoon
            // timestamp becomes midnight of that day; both steps use the current culture.
            DateTime date = Convert.ToDateTime(datetime.ToShortDateString());
            // Sorting by date descending picks the latest rate dated on or before that day, or
            // null when none exists for the currency.
            return await _dataContext.ExchangeRates?.AsNoTracking()?.OrderByDescending(x => x.Date)?.FirstOrDefaultAsync(x => x.CurrencyId == currencyId && (x.Date == date || x.Date< date));

        }
        /// <summary>
        /// Returns the id when the row was found and marked for removal, or 0 when no row matched.
        /// </summary>
        public async Task<int> DeleteAsync(int id)
        {
            ExchangeRate data = await _dataContext.ExchangeRates.FirstOrDefaultAsync(x => x.Id == id);
            if (data != null)
            {
                _dataContext.ExchangeRates.Remove(data);
                return id;
            }
            return 0;

        }


    }
}
