/*
 * Maps lend settlement models onto entities. Create stamps the caller as creator, the current time
 * and Active status. Update changes only amount, date and description, so LendId, creator and
 * status never move.
 */
using ExpSplit.Models;
using ExpSplit.Entities;
using static ExpSplit.Utilities.Constants;
using ExpSplit.Utilities;

namespace ExpSplit.Factories
{
    public class LendSettlementFactory
    {
        public static LendSettlement Create(LendSettlementAddModel model, string userId)
        {
            return new LendSettlement
            {
                LendId = model.LendId,
                SettlementAmount = model.SettlementAmount,
                SettlementDate = model.SettlementDate,
                Description = model.Description,
                Status = RecordStatus.Active,
                CreatedBy = userId,
                CreatedOn = AppUtility.GetDateTime()
            };
        }
        public static void Update(LendSettlementEditModel model, LendSettlement entity)
        {
            entity.SettlementAmount = model.SettlementAmount;
            entity.SettlementDate = model.SettlementDate;
            entity.Description = model.Description;
        }
    }
}
