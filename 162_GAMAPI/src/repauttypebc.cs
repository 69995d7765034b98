/*
 * Performs a save, delete, load or clone on an SdtRepAutType business component, chosen by an API
 * mode string, and reports the outcome. executePrivate compares the mode with fixed names. Each
 * known branch stores the component's Success flag as the return value and takes the component's
 * messages as the message collection. An unrecognized mode returns false and appends an error
 * message to the caller's collection instead. The component, mode and messages are passed by ref
 * and copied back after the run, so the caller sees the component as loaded or cloned.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Services;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Notifications;
using GeneXus.Management;
using GeneXus.SOAP;
using GeneXus.Security;
using GeneXus.Mail;
using System.Threading;
namespace GAM.API
{
   public class repauttypebc : GXProcedure
   {
      public repauttypebc( )
      {
         // The parameterless constructor owns its context, and IsMain true makes cleanup close
         // that context's connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public repauttypebc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref SdtRepAutType aP0_RepAutTypeBC ,
                           ref string aP1_APIMode ,
                           ref GeneXus.Utils.IGxCollection aP2_Messages ,
                           out bool aP3_Return )
      {
         this.AV12RepAutTypeBC = aP0_RepAutTypeBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_RepAutTypeBC=this.AV12RepAutTypeBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      public bool executeUdp( ref SdtRepAutType aP0_RepAutTypeBC ,
                              ref string aP1_APIMode ,
                              ref GeneXus.Utils.IGxCollection aP2_Messages )
      {
         this.AV12RepAutTypeBC = aP0_RepAutTypeBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_RepAutTypeBC=this.AV12RepAutTypeBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
         return AV8Return ;
      }

      public void executeSubmit( ref SdtRepAutType aP0_RepAutTypeBC ,
                                 ref string aP1_APIMode ,
                                 ref GeneXus.Utils.IGxCollection aP2_Messages ,
                                 out bool aP3_Return )
      {
         repauttypebc objrepauttypebc;
         objrepauttypebc = new repauttypebc();
         objrepauttypebc.AV12RepAutTypeBC = aP0_RepAutTypeBC;
         objrepauttypebc.AV9APIMode = aP1_APIMode;
         objrepauttypebc.AV11Messages = aP2_Messages;
         objrepauttypebc.AV8Return = false ;
         objrepauttypebc.context.SetSubmitInitialConfig(context);
         objrepauttypebc.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objrepauttypebc);
         aP0_RepAutTypeBC=this.AV12RepAutTypeBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((repauttypebc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
         {
            // Insert and Update take the same path: a Save on the component as passed in, then a
            // read of its result.
            AV12RepAutTypeBC.Save();
            AV8Return = AV12RepAutTypeBC.Success();
            // The caller's collection is replaced rather than appended to, so messages it held
            // before the call are not in the output.
            AV11Messages = AV12RepAutTypeBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
         {
            AV12RepAutTypeBC.Save();
            AV8Return = AV12RepAutTypeBC.Success();
            AV11Messages = AV12RepAutTypeBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
         {
            // Delete first reloads the record by the key pair taken from the passed component,
            // which is its repository id and authentication type name. Only those two fields of
            // the input matter here.
            AV12RepAutTypeBC.Load(AV12RepAutTypeBC.gxTpr_Repid, AV12RepAutTypeBC.gxTpr_Repauttypename);
            if ( AV12RepAutTypeBC.Success() )
            {
               // Delete runs only if the load succeeded. Otherwise the following Success reports
               // the failed load and its messages are returned.
               AV12RepAutTypeBC.Delete();
            }
            AV8Return = AV12RepAutTypeBC.Success();
            AV11Messages = AV12RepAutTypeBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
         {
            // Display only loads by the same key pair, and the loaded component flows back to the
            // caller through the ref parameter.
            AV12RepAutTypeBC.Load(AV12RepAutTypeBC.gxTpr_Repid, AV12RepAutTypeBC.gxTpr_Repauttypename);
            AV8Return = AV12RepAutTypeBC.Success();
            AV11Messages = AV12RepAutTypeBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
         {
            /* Execute user subroutine: 'LOADCLONE' */
            S111 ();
            if (returnInSub) return;
         }
         else
         {
            // Any other mode lands here, including an empty string or a differently spelled name.
            AV8Return = false;
            AV10Message = new SdtMessages_Message(context);
            AV10Message.gxTpr_Type = 1;
            AV10Message.gxTpr_Description = "Action not supported.";
            // Unlike the other branches, this one appends a new type-1 message to the caller's
            // collection instead of replacing it.
            AV11Messages.Add(AV10Message, 0);
         }
         cleanup();
      }

      /// <summary>
      /// Clone routine: loads a fresh copy of the record by the input's key pair through
      /// repauttypeloader, clears its authentication type name and saves that copy. The result and
      /// messages come from that save.
      /// </summary>
      protected void S111( )
      {
         /* 'LOADCLONE' Routine */
         returnInSub = false ;
         GXt_SdtRepAutType1 = AV12RepAutTypeBC;
         new GAM.API.repauttypeloader(context ).execute(  AV12RepAutTypeBC.gxTpr_Repid,  AV12RepAutTypeBC.gxTpr_Repauttypename, out  GXt_SdtRepAutType1) ;
         // The loader's out value goes through GXt_SdtRepAutType1 and is assigned back, so
         // afterwards AV12RepAutTypeBC refers to the loaded object, not the one the caller passed.
         AV12RepAutTypeBC = GXt_SdtRepAutType1;
         AV12RepAutTypeBC.gxTpr_Repauttypename = "";
         AV12RepAutTypeBC.Save();
         AV8Return = AV12RepAutTypeBC.Success();
         AV11Messages = AV12RepAutTypeBC.GetMessages();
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
         // These placeholders are replaced before use: GXt_SdtRepAutType1 in the clone routine and
         // AV10Message in the fallback branch.
         GXt_SdtRepAutType1 = new SdtRepAutType(context);
         AV10Message = new SdtMessages_Message(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV9APIMode ;
      private bool AV8Return ;
      private SdtRepAutType AV12RepAutTypeBC ;
      private SdtRepAutType aP0_RepAutTypeBC ;
      private string aP1_APIMode ;
      private GeneXus.Utils.IGxCollection aP2_Messages ;
      private bool aP3_Return ;
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private GeneXus.Utils.IGxCollection AV11Messages ;
      private SdtMessages_Message AV10Message ;
      private SdtRepAutType GXt_SdtRepAutType1 ;
      private bool returnInSub ;
   }

}
