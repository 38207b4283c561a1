/*
 * Shared enums and named constants: record states, notification and time-period filters, expense
 * split kinds and the consumer role name.
 */
namespace ExpSplit.Utilities
{
    public static class Constants
    {
        public enum RecordStatus
        {
            /// <summary>
            /// Numbering starts at 1, so default(RecordStatus), which is 0, matches no named state.
            /// </summary>
            Added = 1,
            Active = 2,
            Deleting = 3,
            Deleted = 4,
            Blocked = 5,
            Settled = 6
        }

        /// <summary>
        /// Status, DebtStatus and GroupStatus only alias RecordStatus members. Comparing against
        /// them is the same as comparing against the matching RecordStatus value.
        /// </summary>
        public static class Status
        {
            public const RecordStatus Deleted = RecordStatus.Deleted;
        }

        public static class DebtStatus
        {
            public const RecordStatus Deleted = RecordStatus.Deleted;
            public const RecordStatus Settled = RecordStatus.Settled;
        }

        public static class GroupStatus
        {
            public const RecordStatus Active = RecordStatus.Active;
            public const RecordStatus Deleted = RecordStatus.Deleted;
        }

        public enum NotificationType
        {
            All = 0,
            /// <summary>
            /// New is 10, not 1, so these values are not consecutive.
            /// </summary>
            New = 10
        }

        public enum TimePeriod
        {
            All,
            ThisWeek,
            ThisMonth,
            ThisYear
        }

        public enum DividedExpenseType
        {
            Equally,
            Unequally
        }

        public static class Roles
        {
            public const string Consumer = "Consumer";
        }
    }
}
