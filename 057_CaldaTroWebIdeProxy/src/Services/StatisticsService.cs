/*
 * Turns KB activity data from StatisticsManager and revision searches into flat result objects for
 * the web IDE. These cover operation lists, per-user activity, daily commit, checkout and update
 * series, commit counts by period, and top-commit server statistics. Most methods take a
 * GxKBModel, pass its InnerModel to the data source, and copy the results into OperationByUser,
 * ActiveUserOperations, SerieItem, CountByDateData or StatsItem objects. The series methods
 * reverse the order the source returns. The class also implements two descending comparers, one by
 * date and one by commit count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Objects;
using CaldaTro.WebIdeProxy.Architecture;
using NormeTra.Common;
using Jalnora.Common.Tracing;

namespace CaldaTro.WebIdeProxy.Services
{
    public class StatisticsService : IComparer<OperationByUser>, IComparer<ActiveUserOperations>
    {
        public List<OperationByUser> GetOperations(GxKBModel model)
        {
            List<OperationByUser> ops = new List<OperationByUser>();
            OperationByUser u;
            // Copies every activity unchanged, with no filtering or sorting, and keeps the source
            // order.
            foreach (var act in StatisticsManager.GetAllActivities(model.InnerModel))
            {
                u = new OperationByUser();
                u.UserName = act.UserName;
                u.Date = act.Date;
                u.Data = act.Data;
                u.IsCommit = act.IsCommit;
                u.CommitName = act.RevisionName;
                u.IsLockOperation = act.IsLockOperation;
                ops.Add(u);
            }
            return ops;
        }

        public List<OperationByUser> GetOperations(GxKBModel model, string filter, int pagenum)
        {
            List<OperationByUser> ops = new List<OperationByUser>();
            OperationByUser u;
            // Fetches one page of up to ten matching revisions. pagenum selects the page, and
            // filter is passed through unchanged as the search pattern.
            foreach (var rev in KBVersionRevision.GetBySearchPattern(model.InnerModel, filter, 10, pagenum).Select(r => new GxRevision(r)))
            {
                u = new OperationByUser();
                u.UserName = rev.UserName;
                u.Date = rev.Timestamp;
                // Only commits and lock, steal-lock or unlock revisions produce entries. Any other
                // revision kind is dropped.
                if (rev.IsCommit)
                {
                    u.Data = rev.Comment;
                    u.IsCommit = true;
                    u.IsLockOperation = false;
                    u.CommitName = rev.Name;
                    if (!ops.Contains(u))
                    {
                        ops.Add(u);
                    }
                }
                else if (rev.IsLock || rev.IsStealLock || rev.IsUnlock)
                {
                    u.Data = rev.OperationDescription;
                    u.IsCommit = false;
                    u.CommitName = rev.Name;
                    u.IsLockOperation = true;
                    if (!ops.Contains(u))
                    {
                        ops.Add(u);
                    }
                }
            }
            // Sorts ascending by date and then reverses, so the newest entry comes first.
            // List.Sort is not stable, so entries with equal dates may end up in any relative
            // order.
            ops.Sort(new Comparison<OperationByUser>((OperationByUser x, OperationByUser y) => { return DateTime.Compare(x.Date, y.Date); }));
            ops.Reverse();
            return ops;
        }

        /// <summary>
        /// Resolves one revision by trying up to three search patterns in turn, each limited to one
        /// result. It tries #: plus the id, then comment: plus the comment, then a date pattern
        /// that uses the same timestamp for both before and after. Only Date, UserName and Data are
        /// set on the result. When nothing matches, it logs and returns an instance with default
        /// values.
        /// </summary>
        public static OperationByUser GetFormattedCommentOperation(GxKBModel model, int revId, DateTime date, string comment)
        {
            // The s format gives a sortable timestamp with seconds precision and no offset. It is
            // reused in the date search and in both log messages.
            string strDate = date.ToString("s");
            KBVersionRevision rev = KBVersionRevision.GetBySearchPattern(model.InnerModel, "#:" + revId, 1, 1).FirstOrDefault();
            if(rev == null)
            {
                //Revision #id not found.
                TraceManager.Info(string.Format("No revision found for: revId={0}, will search by comment and/or date.", revId));
                //Search by comment
                string commentParam = "comment:" + comment;
                //Search by date
                string dateParam = "before:" + strDate + " after:" + strDate;
                // The date search runs only when the comment search finds nothing.
                rev = KBVersionRevision.GetBySearchPattern(model.InnerModel, commentParam, 1, 1).FirstOrDefault()
                    ?? KBVersionRevision.GetBySearchPattern(model.InnerModel, dateParam, 1, 1).FirstOrDefault();
            }

            OperationByUser op = new OperationByUser();
            if (rev != null)
            {
                GxRevision r = new GxRevision(rev);
                op.Date = rev.Timestamp;
                op.UserName = r.UserName;
                if (r.IsCommit)
                {
                    // Commits supply their comment. Every other revision kind supplies its
                    // operation description instead.
                    op.Data = r.Comment;
                }
                else
                {
                    op.Data = r.OperationDescription;
                }
            }
            else
            {
                TraceManager.Info(string.Format("No revision found for: revId={0}, comment={1}, date={2}", revId, comment, strDate));
            }
            return op;
        }

        /// <summary>
        /// Copies per-user counts in source order. Total on each item is derived from these three
        /// counts.
        /// </summary>
        public List<ActiveUserOperations> GetUsersActivity(GxKBModel model)
        {
            List<ActiveUserOperations> op = new List<ActiveUserOperations>();
            foreach (var data in StatisticsManager.GetUserActivity(model.InnerModel))
            {
                op.Add(new ActiveUserOperations()
                {
                    UserName = data.UserName,
                    Commits = data.Commits,
                    Updates = data.Updates,
                    Checkouts = data.Checkouts
                });
            }
            return op;
        }

        /// <summary>
        /// Copies each source item into a SerieItem and reverses the list before returning it. The
        /// five series methods below follow the same copy-then-reverse pattern.
        /// </summary>
        public List<SerieItem> GetCommits(GxKBModel model, int count)
        {
            List<SerieItem> series = new List<SerieItem>();
            foreach (var item in StatisticsManager.GetCommitsByDay(model.InnerModel, count))
            {
                series.Add(new SerieItem(item));
            }
            series.Reverse();
            return series;
        }

        public List<SerieItem> GetCommitsByDate(GxKBModel model, DateTime datefrom, DateTime dateto)
        {
            List<SerieItem> series = new List<SerieItem>();
            foreach (var item in StatisticsManager.GetCommitsByDate(model.InnerModel, datefrom, dateto))
            {
                series.Add(new SerieItem(item));
            }
            series.Reverse();
            return series;
        }

        public List<SerieItem> GetCheckoutsByDate(GxKBModel model, DateTime datefrom, DateTime dateto)
        {
            List<SerieItem> series = new List<SerieItem>();
            foreach (var item in StatisticsManager.GetCheckoutsByDate(model.InnerModel, datefrom, dateto))
            {
                series.Add(new SerieItem(item));
            }
            series.Reverse();
            return series;
        }

        public List<SerieItem> GetUpdatesByDate(GxKBModel model, DateTime datefrom, DateTime dateto)
        {
            List<SerieItem> series = new List<SerieItem>();
            foreach (var item in StatisticsManager.GetUpdatesByDate(model.InnerModel, datefrom, dateto))
            {
                series.Add(new SerieItem(item));
            }
            series.Reverse();
            return series;
        }

        public List<SerieItem> GetCheckouts(GxKBModel model, int count)
        {
            List<SerieItem> series = new List<SerieItem>();
            foreach (var item in StatisticsManager.GetCheckoutsByDay(model.InnerModel, count))
            {
                series.Add(new SerieItem(item));
            }
            series.Reverse();
            return series;
        }

        public List<SerieItem> GetUpdates(GxKBModel model, int count)
        {
            List<SerieItem> series = new List<SerieItem>();
            foreach (var item in StatisticsManager.GetUpdatesByDay(model.InnerModel, count))
            {
                series.Add(new SerieItem(item));
            }
            series.Reverse();
            return series;
        }

        /// <summary>
        /// Counts returned items, one per entry, rather than summing their Value. Int32.MaxValue is
        /// passed as the count. The month check is nested inside the year check, so ThisMonth means
        /// the same month of the current year.
        /// </summary>
        public CountByDateData CommitsCount(GxKBModel model)
        {
            CountByDateData cbdata = new CountByDateData();
            // Item dates are compared against this value as they are. DateTime comparison ignores
            // Kind, so item dates of any Kind are measured against UTC now.
            DateTime dt = DateTime.UtcNow;
            foreach (var item in StatisticsManager.GetCommitsByDay(model.InnerModel, Int32.MaxValue))
            {
                cbdata.Ever += 1;
                DateTime itemdate = item.Date;
                if (itemdate.Year == dt.Year)
                {
                    cbdata.ThisYear += 1;
                    if (item.Date.Month == dt.Month)
                    {
                        cbdata.ThisMonth += 1;
                    }
                }
                DateTime greatDate;
                DateTime littleDate;
                // Orders the pair so the difference is never negative. This also lets items dated
                // after now count toward ThisWeek.
                if (item.Date >= dt)
                {
                    greatDate = item.Date;
                    littleDate = dt;
                }
                else
                {
                    greatDate = dt;
                    littleDate = item.Date;
                }
                // Takes whole days between the two moments, truncated. Example: if now is a
                // Wednesday, DayOfWeek is 3, so items up to 3 whole days earlier count. An item 3
                // days and 20 hours earlier gives 3 and still counts, while one 4 days earlier
                // does not.
                int difdays = (greatDate - littleDate).Days;
                if (difdays <= (int)greatDate.DayOfWeek)
                {
                    cbdata.ThisWeek += 1;
                }
            }
            return cbdata;
        }

        /// <summary>
        /// The arguments are swapped, so this sorts in descending date order, newest first.
        /// </summary>
        int IComparer<OperationByUser>.Compare(OperationByUser x, OperationByUser y)
        {
            return (y.Date.CompareTo(x.Date));
        }

        /// <summary>
        /// The arguments are swapped, so this sorts in descending order by commit count.
        /// </summary>
        int IComparer<ActiveUserOperations>.Compare(ActiveUserOperations x, ActiveUserOperations y)
        {
            return (y.Commits.CompareTo(x.Commits));
        }
        
        /// <summary>
        /// Passes 10 as the limit and maps each entry's KB alias and data count into a StatsItem.
        /// </summary>
        public List<StatsItem> GetServerStats(string userId, DateTime from, DateTime to)
        {
            List<StatsItem> items = new List<StatsItem>();
            foreach (var stat in StatisticsManager.GetTopCommits(userId, from, to, 10))
            {
                items.Add(new StatsItem() { KnowledgeBase = stat.KBAlias, Count = stat.DataCount });
            }
            return items;
        }

        /// <summary>
        /// Loads the entity into an OperationEvent to read its operation user. If that user is
        /// null, it falls back to the entity's own UserName. Any exception from loading is
        /// swallowed, and the null check then decides the result.
        /// </summary>
        public static string GetOperationUser(Entity entity)
        {
            // entity.Model is cast with as, so a model that is not a KBModel is passed as null.
            OperationEvent e = new OperationEvent(entity.Model as KBModel, String.Empty);
            try
            {
                Entity.LoadFrom<OperationEvent>(e, entity);
            }
            catch { }

            if (e.OperationUser != null)
            {
                return e.OperationUser.Name;
            }
            return entity.UserName;
        }
    }

    public class StatsItem
    {
        public string KnowledgeBase { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Period counters filled by CommitsCount. Ever counts every item, and the other three count
    /// the subsets that fall in the current calendar year, month and week.
    /// </summary>
    public class CountByDateData
    {
        public int ThisWeek;
        public int ThisMonth;
        public int ThisYear;
        public int Ever;
    }

    /// <summary>
    /// Reads value and date from the wrapped event at access time. The parameterless constructor
    /// leaves the event null, so reading either property on such an instance throws.
    /// </summary>
    public class SerieItem
    {
        OperationEvent m_Event;
        public SerieItem(OperationEvent ev)
        {
            m_Event = ev;
        }

        public SerieItem()
        {}

        public int Value
        {
            get { return m_Event.Value; }
        }

        public DateTime Date
        {
            get { return m_Event.Date; }
        }
    }


    /// <summary>
    /// Plain result record. Key builds a new GxEntityKey on each read from the key captured by the
    /// entity constructor. The public constructor sets no key.
    /// </summary>
    public class OperationByUser
    {
        private EntityKey m_key;
        public OperationByUser() {}

        internal OperationByUser(Entity e)
        {
            UserName = e.UserName;
            Date = e.Timestamp;
            m_key = e.Key;
        }

        public string UserName { get; set; }
        public DateTime Date { get; set; }
        public string Data { get; set; }
        public bool IsCommit { get; set; }
        public bool IsLockOperation { get; set; }
        public string CommitName { get; set; }
        public GxEntityKey Key { get { return new GxEntityKey(m_key); } }
    }

    public class ActiveUserOperations
    {
        public string UserName { get; set; }
        public int Commits { get; set; }
        public int Checkouts { get; set; }
        public int Updates { get; set; }
        /// <summary>
        /// Computed on each read and never stored.
        /// </summary>
        public int Total { get { return Updates + Checkouts + Commits; } }
    }
}
