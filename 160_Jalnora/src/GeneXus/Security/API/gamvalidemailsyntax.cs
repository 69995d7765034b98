/*
 * Checks the syntax of an email address and reports a failure as an error entry rather than an
 * exception. The address is lowercased and trimmed. A blank result ends the run with an empty
 * error list, and any other value is tested by gamisemailregexp, which adds error code 62 with its
 * looked-up message when it fails. execute returns the normalized address through the ref
 * parameter together with the error collection. executeSubmit runs a separate instance on the
 * thread pool and writes any exception to the event log.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Data;
using System;
using GeneXus.Procedure;
namespace GeneXus.Security.API {
   public class gamvalidemailsyntax : GXProcedure
   {
      /// <summary>
      /// Owns a new context and loads its data stores; IsMain makes cleanup close those
      /// connections.
      /// </summary>
      public gamvalidemailsyntax( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Reuses the caller's context and leaves its connections open at cleanup.
      /// </summary>
      public gamvalidemailsyntax( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_Email ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV8Email = aP0_Email;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize replaces the error collection and the error object with new ones and clears
         // Gx_err, so each run starts with no errors.
         initialize();
         executePrivate();
         // The caller's variable receives the lowercased, trimmed address, not the text it passed
         // in.
         aP0_Email=this.AV8Email;
         aP1_Errors=this.AV10Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( ref string aP0_Email )
      {
         execute(ref aP0_Email, out aP1_Errors);
         return AV10Errors ;
      }

      public void executeSubmit( ref string aP0_Email ,
                                 out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         gamvalidemailsyntax objgamvalidemailsyntax;
         objgamvalidemailsyntax = new gamvalidemailsyntax();
         objgamvalidemailsyntax.AV8Email = aP0_Email;
         objgamvalidemailsyntax.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamvalidemailsyntax.context.SetSubmitInitialConfig(context);
         objgamvalidemailsyntax.initialize();
         // The queued instance runs on a pool thread, and this method returns without waiting for
         // it.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamvalidemailsyntax);
         aP0_Email=this.AV8Email;
         aP1_Errors=this.AV10Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvalidemailsyntax)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         AV8Email = StringUtil.Trim( StringUtil.Lower( AV8Email));
         // A blank address is not treated as an error: cleanup still runs and the error list stays
         // empty.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Email)) )
         {
            /* Exit kind #0 */
            cleanup();
            return  ;
         }
         // A passing address adds nothing; only the failing branch creates an error entry.
         if ( new gamisemailregexp(context).executeUdp( AV8Email) )
         {
         }
         else
         {
            AV9Error = new SdtErrorSDT(context);
            AV9Error.gxTpr_Code = 62;
            // The message is looked up from the code, so the text always matches the code that was
            // set.
            AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
            AV10Errors.Add(AV9Error, 0);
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV9Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private string AV8Email ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtErrorSDT AV9Error ;
      private string aP0_Email ;
      private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
   }

}
