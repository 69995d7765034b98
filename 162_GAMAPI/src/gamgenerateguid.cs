/*
 * Produces a new GUID string as the result of a GeneXus procedure. Each entry point clears the
 * result field and calls initialize to reset the error code. It then runs executePrivate, which
 * formats Guid.NewGuid() in its default hyphenated 36-character form and calls cleanup. So execute
 * and executeUdp read the field only after that sequence has finished.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;

namespace GAM.API
{
    public class gamgenerateguid : GXProcedure
    {
        private string AV8GUID;
        private string aP0_GUID;

        /// <summary>
        /// Standalone instance: it builds its own context and loads data stores, and is marked main
        /// so cleanup closes its connections.
        /// </summary>
        public gamgenerateguid()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        /// <summary>
        /// Instance that shares the caller's context; it is not main, so cleanup leaves the
        /// caller's connections open.
        /// </summary>
        public gamgenerateguid(IGxContext context)
        {
            this.context = context;
            IsMain = false;
        }

        public void release()
        {
        }

        public void execute(out string aP0_GUID)
        {
            AV8GUID = "";
            initialize();
            executePrivate();
            aP0_GUID = AV8GUID;
        }

        public string executeUdp()
        {
            AV8GUID = "";
            initialize();
            executePrivate();
            aP0_GUID = AV8GUID;
            return AV8GUID;
        }

        public void executeSubmit(out string aP0_GUID)
        {
            gamgenerateguid objgamgenerateguid;
            objgamgenerateguid = new gamgenerateguid();
            objgamgenerateguid.AV8GUID = "";
            objgamgenerateguid.context.SetSubmitInitialConfig(context);
            objgamgenerateguid.initialize();
            // The procedure runs on a thread pool thread with the caller's culture propagated, and
            // executePrivateCatch stops its exceptions from reaching the caller.
            System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), (Object)(objgamgenerateguid));
            aP0_GUID = AV8GUID;
        }

        private void executePrivateCatch(object stateInfo)
        {
            try
            {
                ((gamgenerateguid)stateInfo).executePrivate();
            }
            catch (Exception e)
            {
                // Failures in background runs are only written to the event log.
                GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            }
        }

        private void executePrivate()
        {
            AV8GUID = Guid.NewGuid().ToString();
            cleanup();
        }

        public override void cleanup()
        {
            CloseOpenCursors();
            // Only an instance that owns its context closes that context's connections.
            if (IsMain)
            {
                context.CloseConnections();
            }
            exitApplication();
        }

        protected void CloseOpenCursors()
        {
        }

        public override void initialize()
        {
            context.Gx_err = 0;
        }
    }
}
