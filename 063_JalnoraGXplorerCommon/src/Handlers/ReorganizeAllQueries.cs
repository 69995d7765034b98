/*
 * Build handler variant that selects every query: CalculateQuerytoAddXml answers true for each,
 * and UpdateQuery marks each one dirty. SQL sentences are recalculated as in
 * BuildHandlerCalcAlways, with errors reported to the output rather than thrown, and the XML file
 * is always reported as needing an update. SaveQuery then answers true only for queries whose
 * cache-info or SQL-sentence part is dirty.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.GXplorer.Common.Tools;
using CaldaTro.Common.Objects.Types;
using CaldaTro.Common.Parts.SDT;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.Common.Handlers
{
    public class ReorganizeAllQueries : BuildEventHandlerBase
    {
        public ReorganizeAllQueries(KBModel model)
            : base(model)
        {
        }

        protected override void CalcQuerySQLSentences(System.Collections.Generic.List<Jalnora.GXplorer.Common.Objects.QueryObject> queries)
        {
            CommonServices.Output.AddLine(Messages.SentSpecStarted);
            try
            {
                List<string> queriesWithoutSQLServerConnection;
                List<CaldaTro.Common.Entities.GxDataStore> datastoresUsed;
                List<string> datastoresQueriesUsedIn;
                // An exception here does not stop the build; the catch below reports it.
                QuerySQLSentencePart.CalculateAndUpdateSQLSentences(queries, out queriesWithoutSQLServerConnection, out datastoresUsed, out datastoresQueriesUsedIn);
                CommonServices.Output.AddLine(Messages.SQLSentenceSucessFull);
            }
            catch (Exception ex)
            {
                CommonServices.Output.AddErrorLine(ex.Message);
            }
        }


        protected override bool UpdateXmlQueryFile(KBModel model)
        {
            return true;
        }

        protected override bool CalculateQuerytoAddXml(QueryObject query)
        {
            return true;
        }

        protected override void UpdateQuery(QueryObject query)
        {
            // Sets the flag on the query object itself, not on any of its parts.
            query.Dirty = true;
        }

        protected override bool SaveQuery(QueryObject query)
        {
            // Reads only the two part flags, not query.Dirty; when both parts are unchanged it
            // returns false.
            return (query.QueryCacheInfoPart.Dirty || query.QuerySQLSentencePart.Dirty);
        }

        

    }
}
