/*
 * Turns a numeric action code and a data string into a page redirect. For codes 1, 2 and 3, the
 * string is parsed by parseopenobjectactiondata. The action item and the parsed data are stored as
 * XML in the session under "Action" and "ActionData". The parsed KB name and version are passed to
 * setkbincontext, and the context's redirect location is set. Any other code redirects to
 * home.aspx. Callers use execute to run synchronously, or executeSubmit to run a fresh instance on
 * the thread pool; in both cases initialize runs before executePrivate, which ends in cleanup.
 */
using GeneXus;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
using System.Web;
namespace GeneXus.Programs {
   public class doaction : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads the data stores. It marks the instance as main, so
      /// cleanup will close the connections this context opened.
      /// </summary>
      public doaction( )
      {
         context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB") ;
      }

      /// <summary>
      /// Shares the caller's context; with IsMain false, cleanup leaves that context's connections
      /// open.
      /// </summary>
      public doaction( GeneXus.Application.IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Copies the ref arguments into fields, runs the action, then writes the fields back to the
      /// same arguments.
      /// </summary>
      public void execute( ref short aP0_action ,
                           ref string aP1_string )
      {
         this.AV8action = aP0_action;
         this.AV9string = aP1_string;
         initialize();
         executePrivate();
         aP0_action=this.AV8action;
         aP1_string=this.AV9string;
      }

      /// <summary>
      /// Returns the string field after the run; the action code is read from and written back to
      /// aP0_action.
      /// </summary>
      public string executeUdp( ref short aP0_action )
      {
         this.AV8action = aP0_action;
         this.AV9string = aP1_string;
         initialize();
         executePrivate();
         aP0_action=this.AV8action;
         aP1_string=this.AV9string;
         return AV9string ;
      }

      /// <summary>
      /// Copies the arguments and the submit configuration into a separate instance with its own
      /// context, then queues that instance's executePrivate on the thread pool. This method
      /// returns before the action has run.
      /// </summary>
      public void executeSubmit( ref short aP0_action ,
                                 ref string aP1_string )
      {
         doaction objdoaction = new doaction();
         objdoaction.AV8action = aP0_action;
         objdoaction.AV9string = aP1_string;
         objdoaction.context.SetSubmitInitialConfig(context);
         objdoaction.initialize();
         ThreadPool.QueueUserWorkItem( new WaitCallback( executePrivateCatch ), objdoaction);
         aP0_action=this.AV8action;
         aP1_string=this.AV9string;
      }

      /// <summary>
      /// Runs on a pool thread, with the queued instance passed in as the state object.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((doaction)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The failure is written to the event log and not rethrown on the pool thread.
            GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
         }
      }

      /// <summary>
      /// The three handled codes differ only in action type and handler page: 1 and 2 target
      /// mainwindow.aspx, 3 targets documentation.aspx. The session is written before
      /// setkbincontext runs, so the stored ActionData holds the parsed KB name and version, not
      /// any values setkbincontext writes back.
      /// </summary>
      private void executePrivate( )
      {
         AV10ActionItem = new SdtActionItem(context) ;
         if ( AV8action == 1 )
         {
            AV10ActionItem.gxTpr_Actiontype = 1;
            AV10ActionItem.gxTpr_Actionhandler = "mainwindow.aspx";
            // Primes the out temporary with the current object; the parser's output replaces it.
            GXt_SdtOpenObjectAction1 = AV11OpenObjectAction;
            new parseopenobjectactiondata(context ).execute( AV9string, out  GXt_SdtOpenObjectAction1) ;
            AV11OpenObjectAction = GXt_SdtOpenObjectAction1;
            AV12session.Set("Action", AV10ActionItem.ToXml(false, true, "ActionItem", "NormeTra_Manager"));
            AV12session.Set("ActionData", AV11OpenObjectAction.ToXml(false, true, "OpenObjectAction", "NormeTra_Manager"));
            GXt_char2 = AV11OpenObjectAction.gxTpr_Kbname;
            GXt_int3 = AV11OpenObjectAction.gxTpr_Versionid;
            new setkbincontext(context ).execute( ref  GXt_char2, ref  GXt_int3) ;
            AV11OpenObjectAction.gxTpr_Kbname = GXt_char2;
            // The version passes through a long temporary and is cast back to short, so a value
            // outside short range would be truncated by the unchecked cast.
            AV11OpenObjectAction.gxTpr_Versionid = (short)(GXt_int3);
            context.wjLoc = "mainwindow.aspx" ;
            context.wjLocDisableFrm = 1;
         }
         else if ( AV8action == 3 )
         {
            AV10ActionItem.gxTpr_Actiontype = 3;
            AV10ActionItem.gxTpr_Actionhandler = "documentation.aspx";
            GXt_SdtOpenObjectAction1 = AV11OpenObjectAction;
            new parseopenobjectactiondata(context ).execute( AV9string, out  GXt_SdtOpenObjectAction1) ;
            AV11OpenObjectAction = GXt_SdtOpenObjectAction1;
            AV12session.Set("Action", AV10ActionItem.ToXml(false, true, "ActionItem", "NormeTra_Manager"));
            AV12session.Set("ActionData", AV11OpenObjectAction.ToXml(false, true, "OpenObjectAction", "NormeTra_Manager"));
            GXt_char2 = AV11OpenObjectAction.gxTpr_Kbname;
            GXt_int3 = AV11OpenObjectAction.gxTpr_Versionid;
            new setkbincontext(context ).execute( ref  GXt_char2, ref  GXt_int3) ;
            AV11OpenObjectAction.gxTpr_Kbname = GXt_char2;
            AV11OpenObjectAction.gxTpr_Versionid = (short)(GXt_int3);
            context.wjLoc = "documentation.aspx" ;
            context.wjLocDisableFrm = 1;
         }
         else if ( AV8action == 2 )
         {
            AV10ActionItem.gxTpr_Actiontype = 2;
            AV10ActionItem.gxTpr_Actionhandler = "mainwindow.aspx";
            GXt_SdtOpenObjectAction1 = AV11OpenObjectAction;
            new parseopenobjectactiondata(context ).execute( AV9string, out  GXt_SdtOpenObjectAction1) ;
            AV11OpenObjectAction = GXt_SdtOpenObjectAction1;
            AV12session.Set("Action", AV10ActionItem.ToXml(false, true, "ActionItem", "NormeTra_Manager"));
            AV12session.Set("ActionData", AV11OpenObjectAction.ToXml(false, true, "OpenObjectAction", "NormeTra_Manager"));
            GXt_char2 = AV11OpenObjectAction.gxTpr_Kbname;
            GXt_int3 = AV11OpenObjectAction.gxTpr_Versionid;
            new setkbincontext(context ).execute( ref  GXt_char2, ref  GXt_int3) ;
            AV11OpenObjectAction.gxTpr_Kbname = GXt_char2;
            AV11OpenObjectAction.gxTpr_Versionid = (short)(GXt_int3);
            context.wjLoc = "mainwindow.aspx" ;
            context.wjLocDisableFrm = 1;
         }
         else
         {
            // Reached for every code other than 1, 2 or 3, including 0 and negatives; on this path
            // nothing is written to the session.
            context.wjLoc = "home.aspx?" + GXUtil.UrlEncode(StringUtil.RTrim(""))+"," + GXUtil.UrlEncode("" + 0) ;
            context.wjLocDisableFrm = 1;
         }
         // Runs on every branch, including when executePrivate is started from the thread pool.
         cleanup();
      }

      public void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes its connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates fresh objects and the session handle, and resets Gx_err to 0. It must run before
      /// executePrivate, which uses the session and the parsed-action objects.
      /// </summary>
      public override void initialize( )
      {
         AV10ActionItem = new SdtActionItem(context);
         AV11OpenObjectAction = new SdtOpenObjectAction(context);
         AV12session = context.GetSession();
         GXt_SdtOpenObjectAction1 = new SdtOpenObjectAction(context);
         GXt_char2 = "";
         context.Gx_err = 0;
      }

      /// <summary>
      /// Holds the action code that selects the branch; AV9string holds the raw text handed to the
      /// parser.
      /// </summary>
      private short AV8action ;
      private long GXt_int3 ;
      private string AV9string ;
      private string GXt_char2 ;
      private short aP0_action ;
      private string aP1_string ;
      private GeneXus.Http.IGxSession AV12session ;
      private SdtActionItem AV10ActionItem ;
      private SdtOpenObjectAction AV11OpenObjectAction ;
      private SdtOpenObjectAction GXt_SdtOpenObjectAction1 ;
   }

}
