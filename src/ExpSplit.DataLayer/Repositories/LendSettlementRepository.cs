/*
 * Reads and stages changes to lend settlements for one data context, treating rows whose Status is
 * Deleted as missing. Add and Edit only track entities in the context and do not save them, so a
 * save on the same context must follow.
 */
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;

namespace ExpSplit.DataLayer.Repositories
{
    public class LendSettlementRepository : ILendSettlementRepository
    {
        private readonly DataContext _dataContext;

        public LendSettlementRepository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(LendSettlement entity)
        {
            await _dataContext.AddAsync(entity);
        }

        public void Edit(LendSettlement entity)
        {
            _dataContext.Update(entity);
        }

        /// <summary>
        /// Returns null both for an unknown id and for a soft-deleted settlement.
        /// </summary>
        public async Task<LendSettlement> GetAsync(int id)
        {
            return await _dataContext.LendSettlements.FirstOrDefaultAsync(x => x.Id == id && x.Status != Utilities.Constants.Status.Deleted);
        }

        /// <summary>
        /// Reads the currency from the user's settings row; if the user has none,
        /// FirstOrDefaultAsync yields 0 for the int rather than null.
        /// </summary>
        public async Task<int> GetCurrencyId(string userId)
        {
            return await _dataContext.UserSettings.Where(x => x.UserId == userId).Select(x => x.CurrencyId).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Projects only the editable fields in the database query, so the entity is neither fully
        /// loaded nor tracked.
        /// </summary>
        public async Task<LendSettlementEditDto> GetForEditAsync(int id)
        {
            return await _dataContext.LendSettlements.Where(x => x.Id == id && x.Status != Utilities.Constants.Status.Deleted)
                .Select(x => new LendSettlementEditDto
                {
                    Id = x.Id,
                    SettlementAmount = x.SettlementAmount,
                    SettlementDate = x.SettlementDate,
                    Description = x.Description,
                }).FirstOrDefaultAsync();
        }
    }
}
