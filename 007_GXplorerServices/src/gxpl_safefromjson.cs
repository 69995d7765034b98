/*
 * Parses a string into a collection only after a character scan accepts it as a flat JSON array of
 * strings, numbers, true or false. The scan trims the text and requires surrounding square
 * brackets. It then collapses each quoted string to one quote mark, honouring backslash escapes,
 * and turns true and false into quote marks too. Finally it checks the remaining elements one by
 * one. When the scan fails, the collection stays empty and the flag is false; on success, the
 * untrimmed original is handed to FromJSonString.
 */
using System;
using System.Web;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
   public class gxpl_safefromjson : GXProcedure
   {
      public gxpl_safefromjson( )
      {
         context = new GxContext( ) ;
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context) ;

         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_safefromjson( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
      }

      public void release( )
      {
      }
      /// <summary>
      /// Returns the collection together with whether the text passed the scan. On failure the new,
      /// empty collection is returned.
      /// </summary>
      public void execute( string aP0_ColStr ,
                           out IGxCollection aP1_Col ,
                           out bool aP2_ValidJSON )
      {
         this.AV10ColStr = aP0_ColStr;
         this.AV9Col = new GxSimpleCollection();
         this.AV15ValidJSON = false;
         initialize();
         executePrivate();
         aP1_Col=this.AV9Col;
         aP2_ValidJSON=this.AV15ValidJSON;
      }

      /// <summary>
      /// The flag is the return value, and the collection comes back through the out parameter.
      /// </summary>
      public bool executeUdp( string aP0_ColStr ,
                              out IGxCollection aP1_Col )
      {
         this.AV10ColStr = aP0_ColStr;
         this.AV9Col = new GxSimpleCollection();
         this.AV15ValidJSON = false;
         initialize();
         executePrivate();
         aP1_Col=this.AV9Col;
         aP2_ValidJSON=this.AV15ValidJSON;
         return AV15ValidJSON ;
      }

      /// <summary>
      /// Queues the scan on a new instance on the thread pool and returns without waiting.
      /// </summary>
      public void executeSubmit( string aP0_ColStr ,
                                 out IGxCollection aP1_Col ,
                                 out bool aP2_ValidJSON )
      {
         gxpl_safefromjson objgxpl_safefromjson;
         objgxpl_safefromjson = new gxpl_safefromjson();
         objgxpl_safefromjson.AV10ColStr = aP0_ColStr;
         objgxpl_safefromjson.AV9Col = new GxSimpleCollection();
         objgxpl_safefromjson.AV15ValidJSON = false;
         objgxpl_safefromjson.context.SetSubmitInitialConfig(context);
         objgxpl_safefromjson.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_safefromjson);
         aP1_Col=this.AV9Col;
         aP2_ValidJSON=this.AV15ValidJSON;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_safefromjson)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Positions here start at 1, as the Substring calls show.
         AV11ColStrAuxIn = StringUtil.Trim( AV10ColStr);
         AV12ColStrAuxOut = "";
         AV15ValidJSON = true;
         // The trimmed text must start with [ and end with ]. A lone [ fails because its last
         // character is also [.
         if ( ( ( StringUtil.StrCmp(StringUtil.Substring( AV11ColStrAuxIn, 1, 1), "[") == 0 ) ) && ( ( StringUtil.StrCmp(StringUtil.Substring( AV11ColStrAuxIn, StringUtil.Len( AV11ColStrAuxIn), 1), "]") == 0 ) ) )
         {
            // Strips both brackets; for [] nothing remains to scan.
            AV11ColStrAuxIn = StringUtil.Substring( AV11ColStrAuxIn, 2, StringUtil.Len( AV11ColStrAuxIn)-2);
            AV17Len = StringUtil.Len( AV11ColStrAuxIn);
            AV13i = 1;
            // Example: the inner text "a",1.5,true becomes ",1.5,true after this loop, then
            // ",1.5," after the boolean replacement, and it passes.
            while ( AV13i <= AV17Len )
            {
               AV8Char = StringUtil.Substring( AV11ColStrAuxIn, AV13i, 1);
               // A backslash skips the next character both inside and outside strings, so an
               // escaped quote never ends a string.
               if ( AV14SkipNextChar )
               {
                  AV14SkipNextChar = false;
               }
               else
               {
                  if ( StringUtil.StrCmp(AV8Char, "\\") == 0 )
                  {
                     AV14SkipNextChar = true;
                  }
                  else
                  {
                     if ( AV16WithinValue && ( StringUtil.StrCmp(AV8Char, "\"") == 0 ) )
                     {
                        AV16WithinValue = false;
                        // Each complete string is replaced by a single quote mark, which the scan
                        // accepts only as a whole element. An unclosed string adds nothing.
                        AV12ColStrAuxOut += "\"";
                     }
                     else if ( ! AV16WithinValue && ( StringUtil.StrCmp(AV8Char, "\"") == 0 ) )
                     {
                        AV16WithinValue = true;
                     }
                     else if ( ! AV16WithinValue )
                     {
                        // Characters outside strings are copied as they are; those inside a string
                        // are dropped.
                        AV12ColStrAuxOut += AV8Char;
                     }
                  }
               }
               AV13i = (int)(AV13i+1);
            }
            // Booleans become a quote mark as well. This also matches "true" or "false" that appear next to
            // other characters.
            AV12ColStrAuxOut = StringUtil.StringReplace( StringUtil.StringReplace( AV12ColStrAuxOut, "true", "\""), "false", "\"");
            // A leading or trailing comma means the first or last element is empty.
            if ( ( StringUtil.StrCmp(StringUtil.Substring( AV12ColStrAuxOut, 1, 1), ",") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( AV12ColStrAuxOut, StringUtil.Len( AV12ColStrAuxOut), 1), ",") == 0 ) )
            {
               AV15ValidJSON = false;
            }
            else
            {
               // Each element is tracked by its length, whether it has a dot, and whether a quote
               // mark took it.
               AV17Len = StringUtil.Len( AV12ColStrAuxOut);
               AV13i = 1;
               AV18ElemLen = 0;
               AV19ElemHasDot = false;
               AV20ElemIsValue = false;
               while ( AV13i <= AV17Len )
               {
                  AV8Char = StringUtil.Substring( AV12ColStrAuxOut, AV13i, 1);
                  // After substitution only digits, dots, commas and quote marks may remain. Spaces, signs,
                  // exponents, brackets and braces therefore fail the check.
                  if ( ( StringUtil.StrCmp(AV8Char, "0") != 0 ) && ( StringUtil.StrCmp(AV8Char, "1") != 0 ) && ( StringUtil.StrCmp(AV8Char, "2") != 0 ) && ( StringUtil.StrCmp(AV8Char, "3") != 0 ) && ( StringUtil.StrCmp(AV8Char, "4") != 0 ) && ( StringUtil.StrCmp(AV8Char, "5") != 0 ) && ( StringUtil.StrCmp(AV8Char, "6") != 0 ) && ( StringUtil.StrCmp(AV8Char, "7") != 0 ) && ( StringUtil.StrCmp(AV8Char, "8") != 0 ) && ( StringUtil.StrCmp(AV8Char, "9") != 0 ) && ( StringUtil.StrCmp(AV8Char, ".") != 0 ) && ( StringUtil.StrCmp(AV8Char, ",") != 0 ) && ( StringUtil.StrCmp(AV8Char, "\"") != 0 ) )
                  {
                     AV15ValidJSON = false;
                     /* Exiting from a For First loop. */
                     if (true) break;
                  }
                  // A comma closes the current element and resets its state for the next one.
                  if ( StringUtil.StrCmp(AV8Char, ",") == 0 )
                  {
                     // An empty element between two commas is not allowed.
                     if ( AV18ElemLen == 0 )
                     {
                        AV15ValidJSON = false;
                        break;
                     }
                     AV18ElemLen = 0;
                     AV19ElemHasDot = false;
                     AV20ElemIsValue = false;
                  }
                  else
                  {
                     // A string or boolean stands alone in its element, and a number has at most one dot.
                     if ( AV20ElemIsValue || ( ( StringUtil.StrCmp(AV8Char, "\"") == 0 ) && ( AV18ElemLen > 0 ) ) || ( ( StringUtil.StrCmp(AV8Char, ".") == 0 ) && AV19ElemHasDot ) )
                     {
                        AV15ValidJSON = false;
                        break;
                     }
                     if ( StringUtil.StrCmp(AV8Char, ".") == 0 )
                     {
                        AV19ElemHasDot = true;
                     }
                     if ( StringUtil.StrCmp(AV8Char, "\"") == 0 )
                     {
                        AV20ElemIsValue = true;
                     }
                     AV18ElemLen = (int)(AV18ElemLen+1);
                  }
                  AV13i = (int)(AV13i+1);
               }
            }
         }
         else
         {
            AV15ValidJSON = false;
         }
         // Only text that passed the scan reaches FromJSonString, and it receives the original
         // string rather than the trimmed copy.
         if ( AV15ValidJSON )
         {
            AV9Col.FromJSonString(AV10ColStr);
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
      /// Resets the working strings and the context error code.
      /// </summary>
      public override void initialize( )
      {
         AV11ColStrAuxIn = "";
         AV12ColStrAuxOut = "";
         AV8Char = "";
         context.Gx_err = 0;
      }

      private int AV17Len ;
      private int AV13i ;
      private int AV18ElemLen ;
      private bool AV19ElemHasDot ;
      private bool AV20ElemIsValue ;
      private string AV10ColStr ;
      private string AV11ColStrAuxIn ;
      private string AV12ColStrAuxOut ;
      private string AV8Char ;
      private bool AV15ValidJSON ;
      private bool AV14SkipNextChar ;
      private bool AV16WithinValue ;
      private IGxCollection aP1_Col ;
      private bool aP2_ValidJSON ;
      [ObjectCollection( ItemType=typeof( string ))]private IGxCollection AV9Col ;
   }

}
