/*
 * Runs the security policy business component in one of several modes named by a string, and
 * returns its success flag and messages to the caller. Each public entry point copies its
 * arguments into the AV fields and calls initialize. It then runs executePrivate, which picks the
 * action from the mode, reads Success and GetMessages from the business component and ends with
 * cleanup. execute and executeUdp copy the fields back to the caller, while executeSubmit hands
 * the work to a new instance on a thread pool thread.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
 namespace GAM.API {  
   public partial class securitypolicybc : GXProcedure {    
      /// <summary>
      /// Builds its own context and marks the instance as main, so cleanup closes that context's
      /// connections when the procedure ends.
      /// </summary>
      public securitypolicybc( )     {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores (context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, and IsMain false means cleanup leaves its connections open
      /// for the caller.
      /// </summary>
      public securitypolicybc( IGxContext context )      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Dispatches on aP1_APIMode, an exact, case-sensitive string match; aP3_Return holds the
      /// business component's success and aP2_Messages its messages.
      /// </summary>
      public void execute( ref SdtSecurityPolicy aP0_SecurityPolicyBC ,
                           ref string aP1_APIMode ,
                           ref GeneXus.Utils.IGxCollection aP2_Messages ,
                           out bool aP3_Return )
      {
         // Inputs go into fields because executePrivate reads and writes only the fields. The
         // copy-back below means that after Clone the caller's policy variable refers to the
         // loaded copy. In every known mode, the caller's message variable ends up referring to
         // the collection from GetMessages.
         this.AV12SecurityPolicyBC = aP0_SecurityPolicyBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_SecurityPolicyBC=this.AV12SecurityPolicyBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      /// <summary>
      /// Follows the same flow as execute but returns the success flag; aP3_Return here is the
      /// private field, not a parameter.
      /// </summary>
      public bool executeUdp( ref SdtSecurityPolicy aP0_SecurityPolicyBC ,
                              ref string aP1_APIMode ,
                              ref GeneXus.Utils.IGxCollection aP2_Messages )
      {
         this.AV12SecurityPolicyBC = aP0_SecurityPolicyBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_SecurityPolicyBC=this.AV12SecurityPolicyBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
         return AV8Return ;
      }

      public void executeSubmit( ref SdtSecurityPolicy aP0_SecurityPolicyBC ,
                                 ref string aP1_APIMode ,
                                 ref GeneXus.Utils.IGxCollection aP2_Messages ,
                                 out bool aP3_Return )
      {
         securitypolicybc objsecuritypolicybc;
         // A separate instance with its own context does the work, so it can keep running after
         // this call returns; SetSubmitInitialConfig passes it settings from this instance's
         // context.
         objsecuritypolicybc = new securitypolicybc();
         objsecuritypolicybc.AV12SecurityPolicyBC = aP0_SecurityPolicyBC;
         objsecuritypolicybc.AV9APIMode = aP1_APIMode;
         objsecuritypolicybc.AV11Messages = aP2_Messages;
         objsecuritypolicybc.AV8Return = false ;
         objsecuritypolicybc.context.SetSubmitInitialConfig(context);
         objsecuritypolicybc.initialize();
         // Queues the work on a thread pool thread with the current culture propagated, and
         // returns without waiting for it to finish.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture( new System.Threading.WaitCallback(objsecuritypolicybc.executePrivateCatch)), this);
         aP0_SecurityPolicyBC=this.AV12SecurityPolicyBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      /// <summary>
      /// Everything is caught because an exception left unhandled on a thread pool thread ends the
      /// process, so the error is written to the event log instead; stateInfo is not read.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            this.executePrivate();
         }
         catch ( Exception e )
         {
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Insert and Update both just Save; the business component decides between insert and
         // update from its own state.
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
         {
            AV12SecurityPolicyBC.Save();
            AV8Return = AV12SecurityPolicyBC.Success();
            AV11Messages = AV12SecurityPolicyBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
         {
            AV12SecurityPolicyBC.Save();
            AV8Return = AV12SecurityPolicyBC.Success();
            AV11Messages = AV12SecurityPolicyBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
         {
            // Delete reloads by RepId and SecPolId first, so fields the caller changed on the
            // passed object are discarded before deleting.
            AV12SecurityPolicyBC.Load(AV12SecurityPolicyBC.gxTpr_Repid, AV12SecurityPolicyBC.gxTpr_Secpolid);
            // The delete is attempted only when the load found the record.
            if ( AV12SecurityPolicyBC.Success() )
            {
               AV12SecurityPolicyBC.Delete();
            }
            // When the load fails, the failure and its messages are what is returned.
            AV8Return = AV12SecurityPolicyBC.Success();
            AV11Messages = AV12SecurityPolicyBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
         {
            AV12SecurityPolicyBC.Load(AV12SecurityPolicyBC.gxTpr_Repid, AV12SecurityPolicyBC.gxTpr_Secpolid);
            AV8Return = AV12SecurityPolicyBC.Success();
            AV11Messages = AV12SecurityPolicyBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
         {
            // Clone loads the policy given by RepId and SecPolId, clears its id and saves it, so
            // the business component inserts a copy under a new id.
            GXt_SdtSecurityPolicy1 = AV12SecurityPolicyBC;
            // The loader's result replaces the object the caller passed, so any other field values
            // on the passed object play no part in the clone.
            new GAM.API.securitypolicyloader(context ).execute(  AV12SecurityPolicyBC.gxTpr_Repid,  AV12SecurityPolicyBC.gxTpr_Secpolid, out  GXt_SdtSecurityPolicy1) ;
            AV12SecurityPolicyBC = GXt_SdtSecurityPolicy1;
            // An id of 0 is what makes Save insert a new row instead of overwriting the source
            // policy.
            AV12SecurityPolicyBC.gxTpr_Secpolid = 0;
            AV12SecurityPolicyBC.Save();
            AV8Return = AV12SecurityPolicyBC.Success();
            AV11Messages = AV12SecurityPolicyBC.GetMessages();
         }
         else
         {
            // Unknown modes add a type 1 error message to the caller's collection, which must not
            // be null here.
            AV8Return = false;
            AV10Message = new SdtMessages_Message(context);
            AV10Message.gxTpr_Type = 1;
            AV10Message.gxTpr_Description = "Action not supported.";
            AV11Messages.Add(AV10Message, 0);
         }
         // Runs after every mode, including the unsupported one, so connections are handled the
         // same way on every path.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes its connections.
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Runs before executePrivate on every path; it resets Gx_err to 0 so an error code left on a
      /// shared context by an earlier call does not carry over.
      /// </summary>
      public override void initialize( )
      {
         GXt_SdtSecurityPolicy1 = new SdtSecurityPolicy(context);
         AV10Message = new SdtMessages_Message(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV9APIMode ;
      private bool AV8Return ;
      private SdtSecurityPolicy aP0_SecurityPolicyBC ;
      private string aP1_APIMode ;
      private GeneXus.Utils.IGxCollection aP2_Messages ;
      private bool aP3_Return ;
      /// <summary>
      /// The attribute declares that the collection holds SdtMessages_Message items, which is the
      /// type the unsupported-mode branch adds.
      /// </summary>
      [GeneXus.Utils.ObjectCollectionAttribute( ItemType=typeof( SdtMessages_Message ))]
      private IGxCollection AV11Messages ;
      private SdtMessages_Message AV10Message ;
      private SdtSecurityPolicy AV12SecurityPolicyBC ;
      private SdtSecurityPolicy GXt_SdtSecurityPolicy1 ;
   }

}
