/*
 * Maps expense models onto Expense entities and their participants. Null nullable fields in a
 * model fall back to defaults: zero category and amount, false for SplitEqually, and the current
 * time from AppUtility.GetDateTime for the expense date. Update rewrites the header fields, then
 * merges participants by Id. Participants missing from the model are removed, those with an Id are
 * overwritten, and those without an Id are appended. CreatedOn, Status and Image are left
 * unchanged on update.
 */
using ExpSplit.Entities;
using ExpSplit.Models;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;
using System.Linq;

namespace ExpSplit.Factories
{
    public static class ExpenseFactory
    {
        public static Expense Create(ExpenseAddModel model, string userId, decimal? multiplier)
        {
            return new Expense
            {
                UserId = userId,
                ExpenseCategoryId = model.ExpenseCategoryId ?? default,
                UserGroupId = model.UserGroupId,
                Description = model.Description,
                Amount = model.Amount ?? default,
                SplitEqually = model.SplitEqually ?? default,
                DefaultRateMultiplier = multiplier,
                ExpenseDate = (model.ExpenseDate.HasValue) ? model.ExpenseDate.Value : AppUtility.GetDateTime(),
                CreatedOn = AppUtility.GetDateTime(),
                Status = RecordStatus.Active,
                CurrencyId = model.CurrencyId,
                Participants = model.Participants
                 ?.Select(x => new ExpenseParticipant
                 {
                     UserId = x.UserId,
                     UserContactId = x.UserContactId,
                     OwedAmount = x.OwedAmount,
                     Share = x.Share
                 }).ToList()
            };
        }

        public static void Update(ExpenseEditModel model, Expense entity, string userId,  decimal? multiplier)
        {
            // The stored owner becomes whoever performs the edit.
            entity.UserId = userId;
            entity.ExpenseCategoryId = model.ExpenseCategoryId ?? default;
            entity.UserGroupId = model.UserGroupId;
            entity.Description = model.Description;
            entity.ExpenseDate = (model.ExpenseDate.HasValue) ? model.ExpenseDate.Value : AppUtility.GetDateTime();
            entity.Amount = model.Amount ?? default;
            entity.SplitEqually = model.SplitEqually ?? default;
            entity.DefaultRateMultiplier = multiplier;
            entity.CurrencyId = model.CurrencyId;

            // With no loaded participant list, the remove and update steps are skipped and only
            // Id-less model entries are added below.
            if (entity.Participants != null)
            {
                // Remove old Participants
                foreach (var item in entity.Participants.Where(x => !(model.Participants?.Select(y => y.Id).Contains(x.Id) ?? false)).ToList())
                {
                    entity.Participants.Remove(item);
                }

                // Update Participants
                if (model.Participants != null)
                {
                    // Runs after the removal step, so every entity participant still present has a
                    // matching model Id. Single throws if a model Id matches no entity
                    // participant, or more than one. Example: entity holds 1, 2 and 3, and the
                    // model sends 2, 3 and one entry without an Id. Participant 1 is removed, 2
                    // and 3 are overwritten, and one is appended.
                    foreach (var participant in model.Participants.Where(x => x.Id.HasValue).ToList())
                    {
                        var entityParticipant = entity.Participants.Single(x => x.Id == participant.Id);
                        entityParticipant.UserContactId = participant.UserContactId;
                        entityParticipant.UserId = participant.UserId;
                        entityParticipant.OwedAmount = participant.OwedAmount;
                        entityParticipant.Share = participant.Share;
                    }
                }
            }
            
            // Add New Participants
            var newParticipants = model.Participants?.Where(x => !x.Id.HasValue).ToList();
            if (newParticipants != null)
            {
                foreach (var participant in newParticipants)
                {
                    // The list is created lazily, so an expense loaded without participants still
                    // gets the new ones.
                    if (entity.Participants == null)
                        entity.Participants = new System.Collections.Generic.List<ExpenseParticipant>();

                    entity.Participants.Add(new ExpenseParticipant
                    {
                        UserId = participant.UserId,
                        UserContactId = participant.UserContactId,
                        OwedAmount = participant.OwedAmount,
                        Share = participant.Share
                    });
                }
            }
        }
    }
}
