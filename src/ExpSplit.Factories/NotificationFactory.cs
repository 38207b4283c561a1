/*
 * Builds Notification entities for expense, group expense, lend and settlement events. Each public
 * method chooses a subject name and a message name, packs the values the message needs into an
 * anonymous object, and builds a redirect path from the record id. All of them go through Create,
 * which serializes those values to JSON with Newtonsoft and marks the notification as new, unseen
 * and active, stamped with the current time. This class only builds the entities; the caller must
 * store them.
 */
using ExpSplit.DataLayer;
using ExpSplit.Entities;
using ExpSplit.Utilities;
using Newtonsoft.Json;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class NotificationFactory
    {
        /// <summary>
        /// For an added expense, the message values are amount and symbol, and the link points to
        /// that expense: expenseId 42 gives /expense/42.
        /// </summary>
        public static Notification ExpenseAdd(string userId, int expenseId, decimal amount, string symbol)
        {
            return Create(userId, "ExpenseAdded", "ExpenseAddedMessage", new { amount, symbol }, $"/expense/{expenseId}");
        }

        public static Notification ExpenseEdit(string userId, int expenseId, decimal amount, string symbol)
        {
            return Create(userId, "ExpenseEdited", "ExpenseEditedMessage", new { amount, symbol }, $"/expense/{expenseId}");
        }

        /// <summary>
        /// A deleted expense has no page of its own, so the link points to /expense, and the
        /// description is added to the message values.
        /// </summary>
        public static Notification ExpenseDelete(string userId, int expenseId, string? description, decimal amount, string symbol)
        {
            return Create(userId, "ExpenseDeleted", "ExpenseDeletedMessage", new { description, amount, symbol }, "/expense");
        }

        /// <summary>
        /// The group variants send the notification to user.Id and include both the expense total
        /// (amount) and the participant's own OwedAmount; the expense id in the link comes from the
        /// participant.
        /// </summary>
        public static Notification UserGroupExpenseAdd(ExpenseParticipant participant, User user, decimal amount, string symbol)
        {
            return Create(user.Id, "GroupExpenseAdded", "GroupExpenseAddedMessage", new { amount, owedAmount = participant.OwedAmount, symbol }, $"/expense/{participant.ExpenseId}");
        }

        public static Notification UserGroupExpenseEdit(ExpenseParticipant participant, User user, decimal amount, string symbol)
        {
            return Create(user.Id, "GroupExpenseEdited", "GroupExpenseEditedMessage", new { amount, owedAmount = participant.OwedAmount, symbol }, $"/expense/{participant.ExpenseId}");
        }

        public static Notification UserGroupExpenseDelete(ExpenseParticipant participant, User user, decimal amount, string symbol)
        {
            return Create(user.Id, "GroupExpenseDeleted", "GroupExpenseDeletedMessage", new { amount, owedAmount = participant.OwedAmount, symbol }, "/expense");
        }

        public static Notification LendLenderAdd(string userId, int lendId, string? name, decimal amount, string symbol, DateTime dueDate)
        {
            return Create(userId, "LendLenderAdded", "LendLenderAddedMessage", new { name, amount, symbol, dueDate }, $"/lend/{lendId}");
        }

        public static Notification LendLenderEdit(string userId, int lendId, string? name, decimal amount, string symbol, DateTime dueDate)
        {
            return Create(userId, "LendLenderEdited", "LendLenderEditedMessage", new { name, amount, symbol, dueDate }, $"/lend/{lendId}");
        }

        /// <summary>
        /// The borrower variants take dueDate before symbol, unlike the lender variants, but they
        /// build the same four message values.
        /// </summary>
        public static Notification LendBorrowerAdd(string userId, int lendId, string? name, decimal amount, DateTime dueDate, string symbol)
        {
            return Create(userId, "LendBorrowerAdded", "LendBorrowerAddedMessage", new { name, amount, symbol, dueDate }, $"/lend/{lendId}");
        }

        public static Notification LendBorrowerEdit(string userId, int lendId, string? name, decimal amount, DateTime dueDate, string symbol)
        {
            return Create(userId, "LendBorrowerEdited", "LendBorrowerEditedMessage", new { name, amount, symbol, dueDate }, $"/lend/{lendId}");
        }

        public static Notification LendSettlementAdd(string userId, int lendId, string? name, decimal amount, string symbol)
        {
            return Create(userId, "LendSettlementAdded", "LendSettlementAddedMessage", new { name, amount, symbol }, $"/lend/{lendId}");
        }

        /// <summary>
        /// An edited settlement carries both oldAmount and newAmount in the message values.
        /// </summary>
        public static Notification LendSettlementEdit(string userId, int lendId, string? name, decimal oldAmount, decimal newAmount, string symbol)
        {
            return Create(userId, "LendSettlementEdited", "LendSettlementEditedMessage", new { name, oldAmount, newAmount, symbol }, $"/lend/{lendId}");
        }

        /// <summary>
        /// Shared builder used by every public method; it leaves SubjectParams and ImageSrc null.
        /// </summary>
        private static Notification Create(string userId, string subject, string message, object messageParams, string redirectTo)
        {
            // JsonConvert uses the anonymous type's property names as the JSON keys, so new {
            // amount = 10.5m, symbol = "$" } becomes {"amount":10.5,"symbol":"$"}; renaming a
            // variable in a caller also changes the key the message text must read.
            return new Notification
            {
                UserId = userId,
                Type = NotificationType.New,
                Subject = subject,
                Message = message,
                MessageParams = JsonConvert.SerializeObject(messageParams),
                RedirectTo = redirectTo,
                Seen = false,
                Status = RecordStatus.Active,
                CreatedOn = AppUtility.GetDateTime()
            };
        }
    }
}
