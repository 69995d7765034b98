/*
 * Checks that a string looks like a plain decimal number and passes it through unchanged when it
 * does. executePrivate scans each character and rejects any that is not a digit, a minus sign or a
 * dot. It then requires the first and last dot positions to agree, so a second dot is rejected.
 * execute returns the text and the flag; executeUdp returns the flag and passes the text out.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GXplorer.Services
{
   public class gxpl_parsereal : GXProcedure
   {
      public gxpl_parsereal( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_parsereal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_RealIn ,
                           out string aP1_RealOut ,
                           out bool aP2_IsValid )
      {
         this.AV10RealIn = aP0_RealIn;
         // RealOut starts empty and stays empty for rejected input, so callers should read it only
         // when IsValid is true.
         this.AV11RealOut = "" ;
         this.AV12IsValid = false ;
         initialize();
         executePrivate();
         aP1_RealOut=this.AV11RealOut;
         aP2_IsValid=this.AV12IsValid;
      }

      public bool executeUdp( string aP0_RealIn ,
                              out string aP1_RealOut )
      {
         this.AV10RealIn = aP0_RealIn;
         this.AV11RealOut = "" ;
         this.AV12IsValid = false ;
         initialize();
         executePrivate();
         aP1_RealOut=this.AV11RealOut;
         aP2_IsValid=this.AV12IsValid;
         return AV12IsValid ;
      }

      public void executeSubmit( string aP0_RealIn ,
                                 out string aP1_RealOut ,
                                 out bool aP2_IsValid )
      {
         gxpl_parsereal objgxpl_parsereal;
         objgxpl_parsereal = new gxpl_parsereal();
         objgxpl_parsereal.AV10RealIn = aP0_RealIn;
         objgxpl_parsereal.AV11RealOut = "" ;
         objgxpl_parsereal.AV12IsValid = false ;
         objgxpl_parsereal.context.SetSubmitInitialConfig(context);
         objgxpl_parsereal.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_parsereal);
         aP1_RealOut=this.AV11RealOut;
         aP2_IsValid=this.AV12IsValid;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_parsereal)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The string counts as valid until a bad character or a second dot is found. An empty
         // string skips the loop and reaches the dot check still marked valid.
         AV12IsValid = true;
         AV9i = 1;
         // Positions are 1-based, running from 1 to the string length.
         while ( AV9i <= StringUtil.Len( AV10RealIn) )
         {
            AV8Char = StringUtil.Substring( AV10RealIn, AV9i, 1);
            // The scan checks only which characters appear, not their order. A comma, space or
            // letter, as in "1,5" or "1e3", ends the scan at the first such character and marks
            // the input invalid.
            if ( ( StringUtil.StrCmp(AV8Char, "0") != 0 ) && ( StringUtil.StrCmp(AV8Char, "1") != 0 ) && ( StringUtil.StrCmp(AV8Char, "2") != 0 ) && ( StringUtil.StrCmp(AV8Char, "3") != 0 ) && ( StringUtil.StrCmp(AV8Char, "4") != 0 ) && ( StringUtil.StrCmp(AV8Char, "5") != 0 ) && ( StringUtil.StrCmp(AV8Char, "6") != 0 ) && ( StringUtil.StrCmp(AV8Char, "7") != 0 ) && ( StringUtil.StrCmp(AV8Char, "8") != 0 ) && ( StringUtil.StrCmp(AV8Char, "9") != 0 ) && ( StringUtil.StrCmp(AV8Char, "-") != 0 ) && ( StringUtil.StrCmp(AV8Char, ".") != 0 ) )
            {
               AV12IsValid = false;
               if (true) break;
            }
            AV9i = (int)(AV9i+1);
         }
         if ( AV12IsValid )
         {
            // For example, "12.5" has its first and last dot both at position 3, so it passes.
            // "1.2.3" gives positions 2 and 4, so it is rejected.
            if ( StringUtil.StringSearch( AV10RealIn, ".", 1) == StringUtil.StringSearchRev( AV10RealIn, ".", -1) )
            {
               // Accepted input is returned as it came, with no conversion or trimming.
               AV11RealOut = AV10RealIn;
            }
            else
            {
               AV12IsValid = false;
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

      /// <summary>
      /// Only the character buffer is reset here. The entry points set the inputs and outputs
      /// before they call initialize.
      /// </summary>
      public override void initialize( )
      {
         AV8Char = "";
         context.Gx_err = 0;
      }

      private int AV9i ;
      private string AV10RealIn ;
      private string AV8Char ;
      private string AV11RealOut ;
      private bool AV12IsValid ;
      private string aP1_RealOut ;
      private bool aP2_IsValid ;
   }

}
