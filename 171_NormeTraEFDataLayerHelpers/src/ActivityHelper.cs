/*
 * Reads and writes activity-log rows through the GXserverStorageEntities context, with each method
 * opening its own context, running one insert or query and disposing it before returning. Save
 * adds a row linked to the knowledge-base catalog entry with the same alias. The read methods
 * filter rows by knowledge-base alias, model id and activity code, then either return the rows
 * newest first or count them per calendar day, per alias or per user. The only state kept between
 * calls is one helper instance per thread, reached through Isntance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NormeTra.EFDataLayer.Data;

namespace NormeTra.EFDataLayer.Helpers
{
    public class ActivityHelper
    {
        [ThreadStatic]
        private static ActivityHelper m_instance = new ActivityHelper();

        public static ActivityHelper Isntance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ActivityHelper();
                }
                return m_instance;
            }
        }


        /// <summary>
        /// Throws from First when no GXS_KBCatalog row has data.KBAlias, and in that case nothing
        /// is saved. The operation enum is stored as its integer code, which the query methods
        /// compare against.
        /// </summary>
        public void Save(ActivityData data)
        {
            using (var dbCtx = new GXserverStorageEntities())
            {
                var activity = (new GXS_ActivityLog()
                {
                    KnowledgeBase = dbCtx.GXS_KBCatalog.First(x => x.KBAlias == data.KBAlias),
                    KBAlias = data.KBAlias,
                    Activity = (int)data.Operation,
                    Timestamp = data.Timestamp,
                    User = data.Username,
                    ClientInstance = data.ClientInstance,
                    ModelId = data.ModelId,
                    AdditionalInfo = data.AdditionalInfo
                });
                // AddObject only attaches the new row to the context, and SaveChanges inserts it.
                // Disposing the context first would discard it.
                dbCtx.GXS_ActivityLog.AddObject(activity);
                dbCtx.SaveChanges();
            }
        }

        /// <summary>
        /// Only KBAlias, ModelId and Operation from data are used as filters. Rows come back newest
        /// first.
        /// </summary>
        public List<GXS_ActivityLog> GetLogActivities(ActivityData data)
        {
            List<GXS_ActivityLog> result;
            // Converting the enum outside the lambda lets the query compare the integer column
            // with a plain int value.
            int activityValue = (int)data.Operation;
            using (var dbCtx = new GXserverStorageEntities())
            {
                var filteredActivities = dbCtx.GXS_ActivityLog.Cast<GXS_ActivityLog>().Where(log => log.KBAlias == data.KBAlias);
                // ToList runs the query while the context is still open. Returning the unexecuted
                // query would fail once the using block disposes the context.
                result = filteredActivities.Where(log=>log.ModelId == data.ModelId).Where(log=>log.Activity == activityValue).OrderByDescending(log => log.Timestamp).ToList();
            }
            return result;            
        }

        /// <summary>
        /// Same as GetLogActivities, except every activity type for the alias and model is
        /// returned.
        /// </summary>
        public List<GXS_ActivityLog> GetAllLogActivities(string kbName, int modelId)
        {
            List<GXS_ActivityLog> result;

            using (var dbCtx = new GXserverStorageEntities())
            {
                var filteredActivities = dbCtx.GXS_ActivityLog.Cast<GXS_ActivityLog>().Where(log => log.KBAlias == kbName);
                result = filteredActivities.Where(log => log.ModelId == modelId).OrderByDescending(log => log.Timestamp).ToList();
            }
            return result;
        }

        /// <summary>
        /// Returns DateTime.MinValue when the alias has no commit rows, so callers can compare
        /// dates without a null check.
        /// </summary>
        public DateTime GetLatestCommitDate(string kbname)
        {
            using (var dbCtx = new GXserverStorageEntities())
            {
                // FirstOrDefault after the descending sort picks the single newest commit row.
                var log = dbCtx.GXS_ActivityLog.Cast<GXS_ActivityLog>().Where(log1 => log1.KBAlias == kbname).Where(log => log.Activity == (int)ActivityData.Activity.Commit).OrderByDescending(log => log.Timestamp).FirstOrDefault();
                if (log == null)
                    return DateTime.MinValue;
                else 
                    return log.Timestamp;
            }
        }

        /// <summary>
        /// Counts matching rows per calendar day, ignoring the time of day. For example, two rows
        /// at 09:00 and 17:30 on one day and one row on the next day give two entries, the later
        /// day first with Count 1, then the earlier day with Count 2.
        /// </summary>
        public List<DateAgregator> GetOperationsByDate(string knowledgebase, int modelId, ActivityData.Activity activity)
        {
            List<DateAgregator> result;

            using (var dbCtx = new GXserverStorageEntities())
            {
                int activityValue = (int)activity;
                // Grouping on the Year, Month and Day parts, rather than the full timestamp, is
                // what merges rows from different times of the same day.
                result = dbCtx.GXS_ActivityLog
                    .Where(log => log.KBAlias == knowledgebase && log.ModelId == modelId && log.Activity == activityValue)
                    .GroupBy(log => new
                    {
                        Year = log.Timestamp.Year,
                        Month = log.Timestamp.Month,
                        Day = log.Timestamp.Day
                    })
                    .Select(x => new DateAgregator
                    {
                        Year = x.Key.Year,
                        Month = x.Key.Month,
                        Day = x.Key.Day,
                        Count = x.Count()
                    })
                    .OrderByDescending(a => a.Year)
                    .ThenByDescending(a => a.Month)
                    .ThenByDescending(a => a.Day)
                    .ToList();
            }
            return result;
        }

        /// <summary>
        /// Same per-day counting as GetOperationsByDate, restricted to a time window.
        /// </summary>
        public List<DateAgregator> GetOperationsByDateTime(string knowledgebase, int modelId, ActivityData.Activity activity, DateTime from, DateTime to)
        {
            List<DateAgregator> result;

            using (var dbCtx = new GXserverStorageEntities())
            {
                int activityValue = (int)activity;
                // CompareTo(from) != -1 keeps Timestamp >= from, and CompareTo(to) != 1 keeps
                // Timestamp <= to, so both ends of the window are included.
                result = dbCtx.GXS_ActivityLog
                    .Where(log => log.KBAlias == knowledgebase 
                        && log.ModelId == modelId 
                        && log.Activity == activityValue
                        && log.Timestamp.CompareTo(from) != -1
                        && log.Timestamp.CompareTo(to) != 1)
                    .GroupBy(log => new
                    {
                        Year = log.Timestamp.Year,
                        Month = log.Timestamp.Month,
                        Day = log.Timestamp.Day
                    })
                    .Select(x => new DateAgregator
                    {
                        Year = x.Key.Year,
                        Month = x.Key.Month,
                        Day = x.Key.Day,
                        Count = x.Count()
                    })
                    .OrderByDescending(a => a.Year)
                    .ThenByDescending(a => a.Month)
                    .ThenByDescending(a => a.Day)
                    .ToList();
            }
            return result;
        }

        /// <summary>
        /// Ranks knowledge bases by how many times the activity occurred in the window, highest
        /// count first. Rows whose catalog entry is not Active are skipped.
        /// </summary>
        public List<DataAgregator> GetTopActivities(DateTime dateFrom, DateTime dateTo, ActivityData.Activity activity)
        {
            List<DataAgregator> result;

            using (var dbCtx = new GXserverStorageEntities())
            {
                int activityValue = (int)activity;

                result = dbCtx.GXS_ActivityLog
                    .Where(x => x.KnowledgeBase.Active)
                    .Where(x => x.Timestamp > dateFrom && x.Timestamp <= dateTo)
                    .Where(x => x.Activity == activityValue)
                    .GroupBy(x => x.KBAlias)
                    .Select(x => new DataAgregator()
                        {
                            KBAlias = x.Key,
                            Count = x.Count()
                        })
                    .OrderByDescending(x => x.Count)
                    .ToList();
            }
            return result;
        }

        /// <summary>
        /// Builds one entry per user with separate counts of commits, updates and checkouts for one
        /// active knowledge base and model. A count stays at its default when the user has no rows
        /// of that kind.
        /// </summary>
        public List<UserActivityAgregator> GetUserStatistics(string knowledgebase, int modelId)
        {
            Dictionary<string, UserActivityAgregator> userStats = new Dictionary<string, UserActivityAgregator>();
            using (var dbCtx = new GXserverStorageEntities())
            {
                // User names are lowercased before grouping, so "ABC" and "abc" are counted as one
                // user. Because alias and model are already fixed by the filters, each group holds
                // one user's rows for one activity code.
                var logs = dbCtx.GXS_ActivityLog
                    .Where(a => a.KnowledgeBase.Active)
                    .Where(a => a.KBAlias == knowledgebase)
                    .Where(a => a.ModelId == modelId)
                    .GroupBy(a => new
                    {
                        KnowledgeBase = a.KnowledgeBase,
                        ModelId = a.ModelId,
                        User = a.User.ToLower(),
                        Activity = a.Activity
                    });

                // These three are unexecuted queries. Each foreach below sends its own query
                // through the still-open context.
                var commits = logs.Where(c => c.Key.Activity == (int)ActivityData.Activity.Commit);
                var updates = logs.Where(c => c.Key.Activity == (int)ActivityData.Activity.Update);
                var checkouts = logs.Where(c => c.Key.Activity == (int)ActivityData.Activity.Checkout);

                foreach (var group in commits)
                {
                    // Add without a key check is used here because the commit groups are the first
                    // to fill the dictionary and each user has only one commit group.
                    userStats.Add(group.Key.User,
                        new UserActivityAgregator()
                        {
                            UserName = group.Key.User,
                            Commits = group.Count()
                        }
                    );
                }

                foreach (var group in updates)
                {
                    // The update and checkout passes merge into an entry created by an earlier
                    // pass, or create one for users who have no rows of the earlier kinds.
                    if (userStats.ContainsKey(group.Key.User))
                    {
                        userStats[group.Key.User].Updates = group.Count();
                    }
                    else
                    {
                        userStats.Add(group.Key.User,
                            new UserActivityAgregator()
                            {
                                UserName = group.Key.User,
                                Updates = group.Count()
                            }
                        );
                    }
                }
                foreach (var group in checkouts)
                {
                    if (userStats.ContainsKey(group.Key.User))
                    {
                        userStats[group.Key.User].Checkouts = group.Count();
                    }
                    else
                    {
                        userStats.Add(group.Key.User,
                            new UserActivityAgregator()
                            {
                                UserName = group.Key.User,
                                Checkouts = group.Count()
                            }
                        );
                    }
                }
            }
            // The caller gets a list built from the dictionary values, and no ordering is applied
            // to it.
            return userStats.Values.ToList();
        }
    }
}
