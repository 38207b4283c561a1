/*
 * Supplies the entity lists that TestUtilities loads into the mocked DataContext's sets. Each
 * method builds new objects on every call, so changes one test makes to its lists never reach
 * another test's context.
 */
using ExpSplit.Entities;
using static ExpSplit.Utilities.Constants;
using System;
using System.Collections.Generic;

namespace ExpSplit.UnitTest.Utils
{
    public class TestDataHelper
    {
        /// <summary>
        /// Two active expenses owned by "00000", with amounts 11 and 12, both in currency 1, which
        /// is the PLN record TestUtilities seeds. Neither has participants, and both dates are the
        /// clock time at the call.
        /// </summary>
        public static List<Expense> GetExpenses()
        {
            return new List<Expense>()
            {
                new Expense() { Id = 1, UserId = "00000", ExpenseCategoryId = 10, Description = "expense", Amount = 11, ExpenseDate = DateTime.Now, Status = RecordStatus.Active, CurrencyId = 1, Participants = new()},
                new Expense() { Id = 2, UserId = "00000", ExpenseCategoryId = 20, Description = "expense description", Amount = 12, ExpenseDate = DateTime.Now, Status = RecordStatus.Active, CurrencyId = 1, Participants = new()}
            };
        }

        /// <summary>
        /// Only the first lend has an Id (1) and a CreatedBy of "00000"; the second keeps Id 0 and
        /// a null CreatedBy. In each lend, LendDate and DueDate are two successive reads of
        /// DateTime.Now.
        /// </summary>
        public static List<Lend> GetLends()
        {
            return new List<Lend>()
            {
                new Lend() { Id = 1, CreatedBy = "00000", IsLender = true,LenderUserId = "1", LenderUserContactId = 11, BorrowerUserId = "12", BorrowerUserContactId = 13, Description = "expense", Amount = 11, LendDate = DateTime.Now, DueDate = DateTime.Now, Status = RecordStatus.Active, LendSettlements = new()},
                new Lend() { IsLender = true,LenderUserId = "2", LenderUserContactId = 12, BorrowerUserId = "13", BorrowerUserContactId = 15, Description = "expense description", Amount = 12, LendDate = DateTime.Now, DueDate = DateTime.Now, Status = RecordStatus.Active, LendSettlements = new()}
            };
        }

        /// <summary>
        /// Category 3 is marked Deleted, giving status filters one record to leave out. None of the
        /// names match SeedManager's category names.
        /// </summary>
        public static List<ExpenseCategory> GetExpenseCategories()
        {
            return new List<ExpenseCategory>()
            {
                new ExpenseCategory() { Id = 1, Icon = "icon", Name = "ExpenseCategory1", Description = "Description", Status = RecordStatus.Active},
                new ExpenseCategory() { Id = 2, Icon = "icon2", Name = "ExpenseCategory2", Description = "Description2", Status = RecordStatus.Active},
                new ExpenseCategory() { Id = 3, Icon = "icon3", Name = "ExpenseCategory3", Description = "Description3", Status = RecordStatus.Deleted},
            };
        }

        /// <summary>
        /// The Notifications set starts with no rows.
        /// </summary>
        public static List<Notification> GetNotifications()
        {
            return new List<Notification>()
            {

            };
        }
    }
}
