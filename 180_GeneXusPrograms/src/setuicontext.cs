/*
 * Merges an incoming UI context with the one saved in the session under "context" and saves the
 * result back as XML under the same key. A stored session id wins over the incoming one, and a new
 * GUID is made only when both are blank. The user id and name are inherited together when the
 * incoming user id is blank. The KB location is inherited when it is blank and cleared when it
 * equals "#CLOSEKB#".
 */
using System;
using System.Drawing.Printing;
using System.Threading;
using System.Xml.Serialization;
using Jalnora.Architecture.BL.Framework.Topology;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class setuicontext : GXProcedure
   {
      public setuicontext( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public setuicontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtUIContext aP0_UIContext )
      {
         this.AV9UIContext = aP0_UIContext;
         initialize();
         executePrivate();
      }

      public void executeSubmit( SdtUIContext aP0_UIContext )
      {
         setuicontext objsetuicontext;
         objsetuicontext = new setuicontext();
         objsetuicontext.AV9UIContext = aP0_UIContext;
         objsetuicontext.context.SetSubmitInitialConfig(context);
         objsetuicontext.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsetuicontext);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((setuicontext)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // The previous context must be read first, because the Set at the end overwrites the same
         // session key.
         AV11PrevContext.FromXml(AV8Session.Get("context"), "");
         // A stored session id replaces the incoming one even when the incoming one is set: stored
         // "A" and incoming "B" give "A".
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11PrevContext.gxTpr_Sessionid)) )
         {
            AV9UIContext.gxTpr_Sessionid = AV11PrevContext.gxTpr_Sessionid;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9UIContext.gxTpr_Sessionid)) )
         {
            AV9UIContext.gxTpr_Sessionid = GxUtil.getuniqueguidstr( );
         }
         // The user name is copied together with the id, so an incoming name sent without an id is
         // replaced by the stored name.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9UIContext.gxTpr_Userid)) )
         {
            AV9UIContext.gxTpr_Userid = AV11PrevContext.gxTpr_Userid;
            AV9UIContext.gxTpr_Username = AV11PrevContext.gxTpr_Username;
         }
         // The "#CLOSEKB#" marker clears the location instead of falling back to the stored one,
         // because a blank location on its own would inherit the previous KB.
         if ( StringUtil.StrCmp(AV9UIContext.gxTpr_Currentkblocation, "#CLOSEKB#") == 0 )
         {
            AV9UIContext.gxTpr_Currentkblocation = "";
         }
         else if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9UIContext.gxTpr_Currentkblocation)) )
         {
            AV9UIContext.gxTpr_Currentkblocation = AV11PrevContext.gxTpr_Currentkblocation;
         }
         AV8Session.Set("context", AV9UIContext.ToXml(false, true, "UIContext", "NormeTra_Manager"));
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV11PrevContext = new SdtUIContext(context);
         AV8Session = context.GetSession();
         GxUtil = new SdtGxUtil( context) ;
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      protected void CloseOpenCursors( )
      {
      }

      private IGxSession AV8Session ;
      private SdtGxUtil GxUtil ;
      private SdtUIContext AV9UIContext ;
      private SdtUIContext AV11PrevContext ;
   }

}
