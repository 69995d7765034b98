/*
 * Builds a context object that says which knowledge base and version are open, whether the user is
 * authenticated, and who they are, then registers that session. getcontext is a thin wrapper that
 * always calls getcontext_impl with redirect set to true and ignores the redirected flag.
 * getcontext_impl reads a serialized UI context and a pending action from the HTTP session, may
 * start the protection helper, opens the stored knowledge base location, and may set a redirect
 * target on the shared context. Every entry point creates the result object and calls initialize
 * before executePrivate, because initialize builds the helper objects that executePrivate uses.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class getcontext : GXProcedure
   {
      /// <summary>
      /// Standalone use: it creates its own context and loads data stores, and IsMain is true, so
      /// cleanup closes the connections.
      /// </summary>
      public getcontext( )
      {
         context = new Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Shares the caller's context; IsMain is false, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public getcontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out SdtGxContext aP0_GxContext )
      {
         this.GxContext = new SdtGxContext( context ) ;
         initialize();
         executePrivate();
         aP0_GxContext=this.GxContext;
      }

      public SdtGxContext executeUdp( )
      {
         this.GxContext = new SdtGxContext( context ) ;
         initialize();
         executePrivate();
         aP0_GxContext=this.GxContext;
         return GxContext ;
      }

      /// <summary>
      /// Queues the work on a new instance whose context is configured from this one, then returns
      /// at once; the out value is this instance's GxContext field, not the one the queued run
      /// fills.
      /// </summary>
      public void executeSubmit( out SdtGxContext aP0_GxContext )
      {
         getcontext objgetcontext;
         objgetcontext = new getcontext();
         objgetcontext.GxContext = new SdtGxContext( context ) ;
         objgetcontext.context.SetSubmitInitialConfig(context);
         objgetcontext.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback( executePrivateCatch ), objgetcontext);
         aP0_GxContext=this.GxContext;
      }

      /// <summary>
      /// Runs on a thread-pool thread, so exceptions are logged to the event log instead of
      /// reaching the caller.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getcontext)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 2", e);
         }
      }

      void executePrivate( )
      {
         // Redirect is always requested, so the inner run may set context.wjLoc; the redirected
         // result it returns is not used here.
         AV14redirect = true;
         new getcontext_impl(context ).execute( AV14redirect, out  AV15redirected, out  GxContext) ;
         // The inner instance shares this context with IsMain false, so only this cleanup can
         // close connections, and only when this instance is main.
         cleanup();
      }

      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors()
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private bool AV14redirect ;
      private bool AV15redirected ;
      private SdtGxContext aP0_GxContext ;
      private SdtGxContext GxContext ;
   }

   public class getcontext_impl : GXProcedure
   {
      public getcontext_impl( )
      {
         context = new Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public getcontext_impl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( bool aP0_redirect ,
                           out bool aP1_redirected ,
                           out SdtGxContext aP2_GxContext )
      {
         this.AV14redirect = aP0_redirect;
         this.AV20redirected = false ;
         this.GxContext = new SdtGxContext( context ) ;
         initialize();
         executePrivate();
         aP1_redirected=this.AV20redirected;
         aP2_GxContext=this.GxContext;
      }

      public SdtGxContext executeUdp( bool aP0_redirect ,
                                      out bool aP1_redirected )
      {
         this.AV14redirect = aP0_redirect;
         this.AV20redirected = false ;
         this.GxContext = new SdtGxContext( context ) ;
         initialize();
         executePrivate();
         aP1_redirected=this.AV20redirected;
         aP2_GxContext=this.GxContext;
         return GxContext ;
      }

      public void executeSubmit( bool aP0_redirect ,
                                 out bool aP1_redirected ,
                                 out SdtGxContext aP2_GxContext )
      {
         getcontext_impl objgetcontext_impl;
         objgetcontext_impl = new getcontext_impl();
         objgetcontext_impl.AV14redirect = aP0_redirect;
         objgetcontext_impl.AV20redirected = false ;
         objgetcontext_impl.GxContext = new SdtGxContext( context ) ;
         objgetcontext_impl.context.SetSubmitInitialConfig(context);
         objgetcontext_impl.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback( executePrivateCatch ), objgetcontext_impl);
         aP1_redirected=this.AV20redirected;
         aP2_GxContext=this.GxContext;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getcontext_impl)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 2", e);
            // The exception is logged and not rethrown on the pool thread.
         }
      }

      void executePrivate( )
      {
         // The UI context is restored from the XML stored under the session key "context".
         AV8Context.FromXml(AV9Session.Get("context"), "");
         AV20redirected = false ;
         // Starts the helper only when it is not yet started and may start; for example,
         // Isblstarted false and Canstartbl true gives !(false || false), which is true.
         if ( ! ( AV15ProtectionHelper.gxTpr_Isblstarted || ! AV15ProtectionHelper.gxTpr_Canstartbl ) )
         {
            AV15ProtectionHelper.startbl();
         }
         // The flag is set to true just before the test, so this block runs on every call.
         AV23blOk = true ;
         if ( AV23blOk )
         {
            // A blank or whitespace-only location clears Kbselected; with a location but a helper
            // that is not started, Kbselected keeps the value from the new result object.
            if ( StringUtil.Len( StringUtil.RTrim( AV8Context.gxTpr_Currentkblocation)) == 0 )
            {
               GxContext.gxTpr_Kbselected = false ;
            }
            else
            {
               if ( AV15ProtectionHelper.gxTpr_Isblstarted )
               {
                  if ( AV10KB.setlocation(AV8Context.gxTpr_Currentkblocation) )
                  {
                     // The version is looked up by the stored version id, cast to int.
                     GxContext.gxTpr_Currentversion = AV10KB.getversion((int)(AV8Context.gxTpr_Currentversionid)) ;
                     GxContext.gxTpr_Knowledgebase = AV10KB;
                     GxContext.gxTpr_Kbselected = true ;
                  }
                  else
                  {
                     GxContext.gxTpr_Kbselected = false ;
                  }
               }
            }
            // Marks the user unauthenticated only when there is no user id and the server is
            // secure; on a non-secure server an empty user id still counts as authenticated.
            if ( StringUtil.Len( StringUtil.RTrim( AV8Context.gxTpr_Userid)) == 0 && GxContext.gxTpr_Issecureserver )
            {
               GxContext.gxTpr_Authenticated = false ;
               if ( AV14redirect )
               {
                  AV20redirected = true ;
                  // Sends the user to main.aspx with wjLocDisableFrm set to 1, while an action
                  // redirect below uses 0.
                  context.wjLoc = "main.aspx" ;
                  context.wjLocDisableFrm = 1 ;
               }
               // Returns early, so the session id is not copied and the session is not registered;
               // cleanup is called here because the final call is skipped.
               cleanup();
               return  ;
            }
            else
            {
               GxContext.gxTpr_Authenticated = true ;
               GxContext.gxTpr_Userid = AV8Context.gxTpr_Userid ;
               GxContext.gxTpr_Username = AV8Context.gxTpr_Username ;
               if ( AV14redirect )
               {
                  // A pending action is read from the session under "Action"; a nonzero type
                  // removes it, so it redirects only once, to its handler.
                  AV18ActionItem.FromXml(AV9Session.Get("Action"), "");
                  if ( AV18ActionItem.gxTpr_Actiontype != 0 )
                  {
                     AV9Session.Remove("Action");
                     AV19string = AV18ActionItem.gxTpr_Actionhandler;
                     context.wjLoc = AV19string ;
                     context.wjLocDisableFrm = 0 ;
                     AV20redirected = true ;
                  }
               }
               GxContext.gxTpr_Sessionid = AV8Context.gxTpr_Sessionid ;
               // Registers the session using the fully filled result object, including the user
               // and session ids.
               AV13SessionSerivce.registersession1(GxContext);
            }
         }
         cleanup();
      }

      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors()
      {
      }

      public override void initialize( )
      {
         // Creates fresh helper objects and takes the session from the context; executePrivate
         // needs all of them, so this must run first.
         AV8Context = new SdtUIContext(context);
         AV9Session = context.GetSession();
         AV15ProtectionHelper = new SdtProtectionHelper(context);
         AV10KB = new SdtKB(context);
         AV18ActionItem = new SdtActionItem(context);
         AV19string = "";
         AV13SessionSerivce = new SdtSessionService(context);
         context.Gx_err = 0;
      }

      private string AV19string ;
      private bool AV14redirect ;
      private bool AV20redirected ;
      private bool AV23blOk ;
      private IGxSession AV9Session ;
      private SdtKB AV10KB ;
      private bool aP1_redirected ;
      private SdtGxContext aP2_GxContext ;
      private SdtActionItem AV18ActionItem ;
      private SdtUIContext AV8Context ;
      private SdtGxContext GxContext ;
      private SdtProtectionHelper AV15ProtectionHelper ;
      private SdtSessionService AV13SessionSerivce ;
   }

}
