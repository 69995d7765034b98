/*
 * Plain data shapes for activity logging and its summaries. ActivityData is one logged action, and
 * the three aggregator classes hold counts grouped by calendar day, by knowledge base alias, and
 * per user by kind of action.
 */
using System;

namespace NormeTra.EFDataLayer.Helpers
{
    /// <summary>
    /// One activity of a user on a knowledge base's model, as ActivityHelper stores it in GXS_ActivityLog.
    /// </summary>
    public class ActivityData
    {
        /// <summary>
        /// UserActivityAgregator keeps counts only for Commit, Update and Checkout; Lock has no
        /// counter there.
        /// </summary>
        public enum Activity
        {
            Commit,
            Update,
            Checkout,
            Lock
        }

        public string KBAlias { get; set; }
        public Activity Operation { get; set; }
        public DateTime Timestamp { get; set; }
        public string Username { get; set; }
        public Guid ClientInstance { get; set; }
        public int ModelId { get; set; }
        public string AdditionalInfo { get; set; }
    }

    public class DateAgregator
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        public int Count { get; set; }
    }

    public class DataAgregator
    {
        public string KBAlias { get; set; }
        public int Count { get; set; }
    }

    public class UserActivityAgregator
    {
        public string UserName { get; set; }
        public int Commits { get; set; }
        public int Updates { get; set; }
        public int Checkouts { get; set; }
    }
}
