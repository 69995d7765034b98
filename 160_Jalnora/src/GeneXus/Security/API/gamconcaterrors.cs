/*
 * Appends every element of a second error collection onto a first one, as a generated procedure
 * that can run inline or on a thread-pool worker. Callers use execute for a synchronous run, which
 * hands the first collection back by ref, or executeSubmit, which copies both collections onto a
 * fresh instance and queues that instance's run. In both paths initialize must run before
 * executePrivate, and executePrivate always ends in cleanup.
 */
using System;
using System.Threading;
using System.Security.Principal;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Security.API;

namespace GeneXus.Security.API
{
    public class gamconcaterrors : GXProcedure
    {
        /// <summary>
        /// Standalone use: this owns a new context, so IsMain being true makes cleanup close its
        /// connections.
        /// </summary>
        public gamconcaterrors()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        /// <summary>
        /// Shares the caller's context, and IsMain being false leaves that context's connections
        /// open for the caller.
        /// </summary>
        public gamconcaterrors(IGxContext context)
        {
            this.context = context;
            IsMain = false;
        }

        public void release( )
        {
        }

        public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                             GXBaseCollection<SdtErrorSDT> aP1_Errors2 )
        {
           this.AV9Errors = aP0_Errors;
           this.AV8Errors2 = aP1_Errors2;
           initialize();
           executePrivate();
           aP0_Errors=this.AV9Errors;
        }

        public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                   GXBaseCollection<SdtErrorSDT> aP1_Errors2 )
        {
           gamconcaterrors objgamconcaterrors;
           objgamconcaterrors = new gamconcaterrors();
           objgamconcaterrors.AV9Errors = aP0_Errors;
           objgamconcaterrors.AV8Errors2 = aP1_Errors2;
           objgamconcaterrors.context.SetSubmitInitialConfig(context);
           objgamconcaterrors.initialize();
           ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objgamconcaterrors);
			aP0_Errors=this.AV9Errors;
        }

        private void executePrivateCatch(object stateInfo)
        {
           try
           {
              ((gamconcaterrors)stateInfo).executePrivate();
           }
           catch (Exception e)
           {
              GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
              // Logged and not rethrown, so a failure on the worker thread does not end the process.
           }
        }

        void executePrivate( )
        {
           AV13GXV1 = 1;
           // Item is 1-based, so with two elements in Errors2 the loop reads items 1 and 2 and
           // stops when the counter reaches 3. An empty Errors2 adds nothing, and a null one
           // throws on Count.
           while ( AV13GXV1 <= AV8Errors2.Count )
           {
              AV10Error = ((SdtErrorSDT)AV8Errors2.Item(AV13GXV1));
              AV9Errors.Add(AV10Error, 0);
              AV13GXV1 = (int)(AV13GXV1+1);
           }
           // Runs even when nothing was copied, so connections are closed and ExitApp is reached
           // on every pass.
           cleanup();
        }

        public override void cleanup()
        {
           CloseOpenCursors();
           if ( IsMain )
           {
              context.CloseConnections();
           }
           ExitApp();
        }

        protected void CloseOpenCursors()
        {
        }

        public override void initialize( )
        {
           // Placeholder only; the loop replaces it with each item it reads.
           AV10Error = new SdtErrorSDT(context) ;
           context.Gx_err = (short)(0);
        }

        private int AV13GXV1 ;
        private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
        private GXBaseCollection<SdtErrorSDT> AV9Errors ;
        private GXBaseCollection<SdtErrorSDT> AV8Errors2 ;
        private SdtErrorSDT AV10Error ;
   }

}
