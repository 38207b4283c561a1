/*
 * Maps lend models onto Lend entities, placing the acting user on the side chosen by IsLender.
 * When IsLender is true, LenderUserId is the caller and BorrowerUserId comes from the model;
 * otherwise the reverse. Contact ids are copied as given on both sides. Multipliers come from the
 * arguments, and a null amount becomes zero. Update records UpdatedBy and UpdatedOn, keeping
 * CreatedBy, CreatedOn, Status and settlements.
 */
using ExpSplit.Entities;
using ExpSplit.Models;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class LendFactory
    {
        public static Lend Create(LendAddModel model, string userId, decimal? borrowerMultiplier,
            decimal? lenderMultiplier)
        {
            return new Lend()
            {
                IsLender = model.IsLender,
                LenderUserId = (model.IsLender) ? userId : model.LenderUserId,
                LenderUserContactId = model.LenderUserContactId,
                BorrowerUserId = (model.IsLender == false) ? userId : model.BorrowerUserId,
                BorrowerUserContactId = model.BorrowerUserContactId,
                Description = model.Description,
                Amount = model.Amount ?? default,
                BorrowerDefaultRateMultiplier = borrowerMultiplier,
                LenderDefaultRateMultiplier = lenderMultiplier,
                LendDate = model.LendDate,
                DueDate = model.DueDate,
                Status = RecordStatus.Active,
                CreatedBy = userId,
                CreatedOn = AppUtility.GetDateTime(),
                CurrencyId = model.CurrencyId
            };
        }

        public static void Update(LendEditModel model, Lend entity, string userId,
            decimal? borrowerMultiplier, decimal? lenderMultiplier)
        {
            entity.IsLender = model.IsLender;
            // The model's id for the caller's own side is ignored, exactly as in Create.
            entity.LenderUserId = (model.IsLender) ? userId : model.LenderUserId;
            entity.LenderUserContactId = model.LenderUserContactId;
            entity.BorrowerUserId = (model.IsLender == false) ? userId : model.BorrowerUserId;
            entity.BorrowerUserContactId = model.BorrowerUserContactId;
            entity.Description = model.Description;
            entity.Amount = model.Amount ?? default;
            entity.BorrowerDefaultRateMultiplier = borrowerMultiplier;
            entity.LenderDefaultRateMultiplier = lenderMultiplier;
            entity.LendDate = model.LendDate;
            entity.DueDate = model.DueDate;
            entity.UpdatedBy = userId;
            entity.UpdatedOn = AppUtility.GetDateTime();
            entity.CurrencyId = model.CurrencyId;
        }
    }
}
