/*
 * Entity Framework Core repository for expense settlements, plus one lookup of the user's currency
 * in UserSettings. AddAsync and Edit use the DataContext-level methods, which only mark the entity
 * for insert or update until the context is saved elsewhere. The single-row reads exclude Deleted
 * records, while the list keeps only Active ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;

using ExpSplit.Dtos;
using ExpSplit.Dtos.ExpenseCategory;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;

namespace ExpSplit.DataLayer.Repositories
{
    public class ExpenseSettlementRepository : IExpenseSettlementRepository
    {
        private readonly DataContext _dataContext;

        public ExpenseSettlementRepository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(ExpenseSettlement entity)
        {
            await _dataContext.AddAsync(entity);
        }

        public void Edit(ExpenseSettlement entity)
        {
            _dataContext.Update(entity);
        }

        public async Task<ExpenseSettlement> GetAsync(int id)
        {
            return await _dataContext.ExpenseSettlements.FirstOrDefaultAsync(x => x.Id == id && x.Status != RecordStatus.Deleted);
        }

        /// <summary>
        /// Returns 0 when the user has no settings row, because FirstOrDefaultAsync over an int
        /// projection yields default(int).
        /// </summary>
        public async Task<int> GetCurrencyId(string userId)
        {
            return await _dataContext.UserSettings.Where(x => x.UserId == userId).Select(x => x.CurrencyId).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Filters Status == Active rather than != Deleted, so a row with any other status is left
        /// out here but can still be loaded by GetAsync or GetForEditAsync. Returns an empty list
        /// when nothing matches.
        /// </summary>
        public async Task<IList<ExpenseSettlementListItemDto>> GetListAsync(int participantId)
        {
            return await _dataContext.ExpenseSettlements
            .Where(x => x.ExpenseParticipantId == participantId && x.Status == RecordStatus.Active)
            .Select(x => new ExpenseSettlementListItemDto
            {
                Id = x.Id,
                SettlementAmount = x.SettlementAmount,
                SettlementDate = x.SettlementDate,
                Description = x.Description,
            })
            .ToListAsync();
        }

        /// <summary>
        /// Yields null for a missing or deleted id; no user or participant filter is applied.
        /// </summary>
        public async Task<ExpenseSettlementEditDto> GetForEditAsync(int id)
        {
            return await _dataContext.ExpenseSettlements.Where(x => x.Id == id && x.Status != RecordStatus.Deleted).Select(x => new ExpenseSettlementEditDto
            {
                Id = x.Id,
                SettlementAmount = x.SettlementAmount,
                SettlementDate = x.SettlementDate,
                Description = x.Description,
            })
            .FirstOrDefaultAsync();
        }
    }
}
