/*
 * Runs one create, update, delete, display or clone action on an SdtApplication business
 * component, chosen by a mode string, and hands back a success flag and the component's messages.
 * The execute entry points copy their arguments into fields, call initialize and then
 * executePrivate, and copy the fields back to the caller. executePrivate dispatches on the mode
 * and always ends with cleanup. executeSubmit instead runs the same work on a thread-pool thread,
 * using a fresh instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using Jalnora.Security;
using System.Web;
using System.Threading;
   using System;
using System.Threading;
namespace Jalnora.Security.API.MySQL
{
   public class applicationbc : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores. IsMain true makes
      /// cleanup close this context's connections when the work ends.
      /// </summary>
      public applicationbc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: shares the caller's context. IsMain false keeps cleanup from closing
      /// connections the caller still owns.
      /// </summary>
      public applicationbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The ref arguments are written back after executePrivate, so the caller sees the component
      /// as it was saved, loaded or cloned. For known modes the caller also gets a new message
      /// collection; for an unsupported mode the message is appended to the collection it passed
      /// in.
      /// </summary>
      public void execute( ref SdtApplication aP0_ApplicationBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
      {
         this.AV12ApplicationBC = aP0_ApplicationBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_ApplicationBC=this.AV12ApplicationBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      /// <summary>
      /// Same flow as execute, but it returns the success flag instead of passing it out; the flag
      /// is also stored in the aP3_Return field.
      /// </summary>
      public bool executeUdp( ref SdtApplication aP0_ApplicationBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<SdtMessages_Message> aP2_Messages )
      {
         this.AV12ApplicationBC = aP0_ApplicationBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_ApplicationBC=this.AV12ApplicationBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
         return AV8Return ;
      }

      /// <summary>
      /// The work runs on a separate applicationbc built with the parameterless constructor, so
      /// that instance owns its context and its cleanup closes that context's connections.
      /// </summary>
      public void executeSubmit( ref SdtApplication aP0_ApplicationBC ,
                                 ref string aP1_APIMode ,
                                 ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                                 out bool aP3_Return )
      {
         applicationbc objapplicationbc;
         objapplicationbc = new applicationbc();
         objapplicationbc.AV12ApplicationBC = aP0_ApplicationBC;
         objapplicationbc.AV9APIMode = aP1_APIMode;
         objapplicationbc.AV11Messages = aP2_Messages;
         objapplicationbc.AV8Return = false ;
         objapplicationbc.context.SetSubmitInitialConfig(context);
         objapplicationbc.initialize();
         // These outputs are copied before the queued work runs, so the caller gets back its own
         // inputs and a Return of false, not the result of the action.
         aP0_ApplicationBC=objapplicationbc.AV12ApplicationBC;
         aP1_APIMode=objapplicationbc.AV9APIMode;
         aP2_Messages=objapplicationbc.AV11Messages;
         aP3_Return=objapplicationbc.AV8Return;
         // The new instance is the state object, so executePrivateCatch casts it back and runs
         // executePrivate on that instance, not on this one.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objapplicationbc);
      }

      /// <summary>
      /// Exceptions on the pool thread are logged and not rethrown, since no caller is waiting
      /// on this thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((applicationbc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
         }
      }

      /// <summary>
      /// Each known mode sets AV8Return from the component's Success() after its last operation and
      /// replaces AV11Messages with a collection built from the component's messages.
      /// </summary>
      void executePrivate( )
      {
         // Insert and Update run the same code: both call Save on the component exactly as passed
         // in.
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
         {
            AV12ApplicationBC.Save();
            AV8Return = AV12ApplicationBC.Success();
            AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12ApplicationBC.GetMessages());
         }
         else
         {
            if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
            {
               AV12ApplicationBC.Save();
               AV8Return = AV12ApplicationBC.Success();
               AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12ApplicationBC.GetMessages());
            }
            else
            {
               if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
               {
                  // The component is reloaded by its RepId and AppId before deleting, so only
                  // those two fields of the passed component matter. Delete is tried only if that
                  // load succeeded; a failed load shows in Success() and the messages.
                  AV12ApplicationBC.Load(AV12ApplicationBC.gxTpr_Repid, AV12ApplicationBC.gxTpr_Appid);
                  if ( AV12ApplicationBC.Success() )
                  {
                     AV12ApplicationBC.Delete();
                  }
                  AV8Return = AV12ApplicationBC.Success();
                  AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12ApplicationBC.GetMessages());
               }
               else
               {
                  if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
                  {
                     AV12ApplicationBC.Load(AV12ApplicationBC.gxTpr_Repid, AV12ApplicationBC.gxTpr_Appid);
                     AV8Return = AV12ApplicationBC.Success();
                     AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12ApplicationBC.GetMessages());
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
                     {
                        // Clone: applicationloader fills GXt_SdtApplication1 from the record at
                        // the given RepId and AppId. The copy then gets AppId 0 before Save, so it
                        // no longer carries the source record's AppId.
                        GXt_SdtApplication1 = AV12ApplicationBC;
                        new applicationloader(context ).execute(  AV12ApplicationBC.gxTpr_Repid,  AV12ApplicationBC.gxTpr_Appid, out  GXt_SdtApplication1) ;
                        AV12ApplicationBC = GXt_SdtApplication1;
                        AV12ApplicationBC.gxTpr_Appid = 0;
                        AV12ApplicationBC.Save();
                        AV8Return = AV12ApplicationBC.Success();
                        AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12ApplicationBC.GetMessages());
                     }
                     else
                     {
                        // Any other mode string fails with a type 1 message added to the caller's
                        // collection.
                        AV8Return = false;
                        AV10Message = new SdtMessages_Message(context);
                        AV10Message.gxTpr_Type = 1;
                        AV10Message.gxTpr_Description = context.GetMessage( "Action not supported.", "");
                        AV11Messages.Add(AV10Message, 0);
                     }
                  }
               }
            }
         }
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

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         GXt_SdtApplication1 = new SdtApplication(context);
         AV10Message = new SdtMessages_Message(context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// These fields carry one call's parameters and working values between execute,
      /// executePrivate and cleanup, which is why executeSubmit uses its own instance.
      /// </summary>
      private bool AV8Return ;
      private string AV9APIMode ;
      private GXBaseCollection<SdtMessages_Message> AV11Messages ;
      private SdtMessages_Message AV10Message ;
      private SdtApplication AV12ApplicationBC ;
      private SdtApplication GXt_SdtApplication1 ;
      private SdtApplication aP0_ApplicationBC ;
      private string aP1_APIMode ;
      private GXBaseCollection<SdtMessages_Message> aP2_Messages ;
      private bool aP3_Return ;
   }

}
