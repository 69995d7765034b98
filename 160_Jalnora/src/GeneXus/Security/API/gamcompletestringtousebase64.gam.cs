/*
 * Pads a string on the right with "=" until its trimmed length reaches the next multiple of four,
 * the length Base64 text requires. execute copies the ref argument into AV11String, executePrivate
 * pads it in place, and the result is written back to the argument.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data.NTier;
   using GeneXus.Application;
   using GeneXus.Utils;
   public class gamcompletestringtousebase64 : GeneXus.Procedure.GXProcedure
   {
      private short AV8len ;
      private short AV9Mod ;
      private short AV10NewLen ;
      private int AV12Cociente ;
      private String AV11String ;
      private String aP0_String ;
      public gamcompletestringtousebase64( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamcompletestringtousebase64( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref String aP0_String )
      {
         this.AV11String = aP0_String;
         initialize();
         executePrivate();
         aP0_String=this.AV11String;
      }

      public String executeUdp( )
      {
         execute(ref aP0_String);
         return AV11String ;
      }

      /// <summary>
      /// Pads on a new instance queued to the thread pool and returns at once without waiting for
      /// it.
      /// </summary>
      public void executeSubmit( ref String aP0_String )
      {
         gamcompletestringtousebase64 objgamcompletestringtousebase64;
         objgamcompletestringtousebase64 = new gamcompletestringtousebase64();
         objgamcompletestringtousebase64.AV11String = aP0_String;
         objgamcompletestringtousebase64.context.SetSubmitInitialConfig(context);
         objgamcompletestringtousebase64.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamcompletestringtousebase64);
         aP0_String=this.AV11String;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamcompletestringtousebase64)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // Length is taken after Trim, so spaces at either end don't count toward the multiple of
         // four.
         AV8len = (short)(StringUtil.Len( StringUtil.Trim( AV11String)));
         AV9Mod = (short)(AV8len%4);
         // Lengths already divisible by four, including an empty string, come back unchanged.
         if ( AV9Mod > 0 )
         {
            // The int cast truncates the decimal quotient. Example: length 10 gives mod 2; 10/4 =
            // 2.5 truncates to 2; the new length is (2+1)*4 = 12, so two "=" are appended.
            AV12Cociente = (int)(AV8len/ (decimal)(4));
            AV10NewLen = (short)((AV12Cociente+1)*4);
            AV11String = StringUtil.PadR( AV11String, (int)(AV10NewLen), "=");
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

   }

}
