/*
 * Build handler variant that always recalculates SQL sentences for the queries and always reports
 * the query XML file as needing an update. Start and success go to the output as lines. Any
 * exception from the calculation is written as an error line instead of propagating, so the build
 * goes on.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.GXplorer.Common.Tools;

namespace Jalnora.GXplorer.Common.Handlers
{
    public class BuildHandlerCalcAlways : BuildEventHandlerBase
    {
        public BuildHandlerCalcAlways(KBModel model)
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
                // The three out lists are filled by the calculation but not used afterwards here.
                QuerySQLSentencePart.CalculateAndUpdateSQLSentences(queries, out queriesWithoutSQLServerConnection, out datastoresUsed, out datastoresQueriesUsedIn);
                CommonServices.Output.AddLine(Messages.SQLSentenceSucessFull);
            }
            catch (Exception ex)
            {
                // Only the exception message is written; the stack trace is not shown.
                CommonServices.Output.AddErrorLine(ex.Message);
            }
        }


        protected override bool UpdateXmlQueryFile(KBModel model)
        {
            // Unconditional, with none of the marker or version checks done by BuildEventHandler.
            return true;
        }
    }
}
