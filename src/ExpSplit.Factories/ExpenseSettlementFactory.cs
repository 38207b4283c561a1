/*
 * Maps expense settlement models onto entities. Create stamps the caller as creator, the current
 * time and Active status, and leaves DefaultRateMultiplier null. Update changes only amount, date
 * and description, so the linked participant, creator and status stay fixed.
 */
using ExpSplit.Models;
using ExpSplit.Entities;
using static ExpSplit.Utilities.Constants;
using ExpSplit.Utilities;

namespace ExpSplit.Factories
{
    public class ExpenseSettlementFactory
    {
        public static ExpenseSettlement Create(ExpenseSettlementAddModel model, string userId)
        {
            return new ExpenseSettlement
            {
                ExpenseParticipantId = model.ExpenseParticipantId,
                SettlementAmount = model.SettlementAmount,
                SettlementDate = model.SettlementDate,
                Description = model.Description,
                Status = RecordStatus.Active,
                CreatedBy = userId,
                CreatedOn = AppUtility.GetDateTime()
            };
        }
        public static void Update(ExpenseSettlementEditModel model, ExpenseSettlement entity)
        {
            entity.SettlementAmount = model.SettlementAmount;
            entity.SettlementDate = model.SettlementDate;
            entity.Description = model.Description;
        }
    }
}
