/*
 * Builds a URL-encoded form of a text. The text is right-trimmed and URL-encoded, then placed
 * after a message-derived prefix and a "?", and everything after the first "?" is cut out and
 * trimmed. execute, executeUdp and executeSubmit each load the input into the instance fields,
 * then call initialize and then executePrivate, which computes the result and ends with cleanup.
 * executeSubmit instead runs a fresh instance on the thread pool and sends any exception to the
 * event log.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.NTier;

// ---------------------------------------------------------------------
// -                        Procedure gamesCaApeUrlCharacters
// ---------------------------------------------------------------------
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Class gamescaapeurlcharacters.
   /// </summary>
   public class gamescaapeurlcharacters : GeneXus.Procedure.GXProcedure
   {

      /// <summary>
      /// Standalone use: creates and owns its own context and marks itself main, so cleanup closes
      /// that context's connections.
      /// </summary>
      public gamescaapeurlcharacters( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Called from other procedures: shares the caller's context, and cleanup leaves its
      /// connections open.
      /// </summary>
      public gamescaapeurlcharacters( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Text ,
                           out string aP1_TextEsc )
      {
         AV8Text = aP0_Text;
         AV9TextEsc = "" ;
         initialize();
         executePrivate();
         aP1_TextEsc=AV9TextEsc;
      }

      public string executeUdp( string aP0_Text )
      {
         AV8Text = aP0_Text;
         AV9TextEsc = "" ;
         initialize();
         executePrivate();
         aP1_TextEsc=AV9TextEsc;
         return AV9TextEsc ;
      }

      public void executeSubmit( string aP0_Text ,
                                 out string aP1_TextEsc )
      {
         gamescaapeurlcharacters objgamescaapeurlcharacters;
         objgamescaapeurlcharacters = new gamescaapeurlcharacters();
         objgamescaapeurlcharacters.AV8Text = aP0_Text;
         objgamescaapeurlcharacters.AV9TextEsc = "" ;
         objgamescaapeurlcharacters.context.SetSubmitInitialConfig(context);
         objgamescaapeurlcharacters.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamescaapeurlcharacters);
         aP1_TextEsc=AV9TextEsc;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamescaapeurlcharacters)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         /* Using cursors, execute statements and copy cursors attributes to program variables as necessary */
         AV10url = context.GetMessage( "gam", "")+"?"+GXUtil.UrlEncode( StringUtil.RTrim( AV8Text));
         // The position of the first "?" marks where the encoded text starts. If the prefix text
         // itself held a "?", the cut would land there and part of the prefix would stay in the
         // result.
         AV11length = (short)(StringUtil.Len( AV10url));
         AV12pos = (short)(StringUtil.StringSearch( AV10url, "?", 1));
         // Starts one character past the "?" and asks for the full URL length, which is never
         // shorter than what remains. Example: prefix "ab" and text "xy" give url "ab?xy", with
         // length 5 and pos 3, so the result starts at character 4: "xy".
         AV9TextEsc = StringUtil.Substring( AV10url, AV12pos+1, (int)(AV11length));
         AV9TextEsc = StringUtil.Trim( AV9TextEsc);
         // cleanup runs inside executePrivate, so every entry point releases its resources right
         // after the result is computed.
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
         AV10url = "";
         context.Gx_err = 0;
      }

      private short AV11length ;
      private short AV12pos ;
      private string AV8Text ;
      private string AV9TextEsc ;
      private string AV10url ;
      private string aP1_TextEsc ;
   }

}
