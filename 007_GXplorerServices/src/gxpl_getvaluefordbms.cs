/*
 * Turns a parameter's value into SQL literal text for the named DBMS. A collection parameter's
 * value is parsed as a JSON array, and a plain one is wrapped as a one-item list. Each item goes
 * through Literal, and the results are joined with ", ". So a character collection ["a","b"] gives
 * 'a', 'b', and an empty array gives an empty string.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The value of a parameter as SQL text for the DBMS: numbers as they are, characters quoted,
   /// booleans, dates and date-times as the DBMS writes their literals. A collection parameter (its
   /// value a JSON array) gives its values separated by commas, for an IN list.
   /// </summary>
   public class gxpl_getvaluefordbms : GXProcedure
   {
      public gxpl_getvaluefordbms( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getvaluefordbms( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_DBMS,
                           string aP1_DB2iSeriesDateDatatype,
                           Sdtgxpl_Parameter aP2_Parameter,
                           out string aP3_Value )
      {
         this.AVDBMS = aP0_DBMS;
         this.AVDB2iSeriesDateDatatype = aP1_DB2iSeriesDateDatatype;
         this.AVParameter = aP2_Parameter;
         this.AVValue = "";
         initialize();
         executePrivate();
         aP3_Value = this.AVValue;
      }

      void executePrivate( )
      {
         AVValues = new GxSimpleCollection();
         // Collection values arrive as JSON array text, so they must parse as one.
         if ( AVParameter.gxTpr_Iscollection )
         {
            AVValues.FromJSonString(AVParameter.gxTpr_Value);
         }
         else
         {
            AVValues.Add(AVParameter.gxTpr_Value);
         }
         AVValue = "";
         AVi = 1;
         while ( AVi <= AVValues.Count )
         {
            // The separator goes before every item but the first.
            AVValue += ((AVi>1) ? ", " : "") + Literal(AVValues.GetString(AVi));
            AVi = (int)(AVi+1);
         }
         cleanup();
      }

      /// <summary>One value as a literal of the parameter's type.</summary>
      string Literal( string value )
      {
         // Quotes inside the value are doubled, so O'Brien becomes 'O''Brien'. This is computed
         // for every type but used only by the quoted branches.
         string quoted = "'" + StringUtil.StringReplace( value, "'", "''") + "'";
         switch ( AVParameter.gxTpr_Type )
         {
            case "I":
            case "R":
               // Numbers are only trimmed, not quoted.
               return StringUtil.Trim( value);
            case "B":
               if ( StringUtil.StrCmp(AVDBMS, "PostgreSQL") == 0 )
               {
                  // Only the text true, in any letter case, counts as true. Every other value
                  // gives false here and 0 below.
                  return (StringUtil.StrCmp(StringUtil.Lower( value), "true")==0) ? "true" : "false";
               }
               return (StringUtil.StrCmp(StringUtil.Lower( value), "true")==0) ? "1" : "0";
            case "D":
            case "T":
               // The format string is used only by the Oracle branch.
               string fmt = ( StringUtil.StrCmp(AVParameter.gxTpr_Type, "D") == 0 ) ? "YYYY-MM-DD" : "YYYY-MM-DD HH24:MI:SS";
               switch ( AVDBMS )
               {
                  case "SQLServer":
                     // Style 120 of CONVERT reads the canonical form yyyy-mm-dd hh:mi:ss.
                     return "CONVERT(DATETIME, " + quoted + ", 120)";
                  case "Oracle":
                     return "TO_DATE(" + quoted + ", '" + fmt + "')";
                  case "PostgreSQL":
                     return ( StringUtil.StrCmp(AVParameter.gxTpr_Type, "D") == 0 ? "DATE " : "TIMESTAMP ") + quoted;
                  case "DB2iSeries":
                     // Dates kept as characters are compared as YYYYMMDD.
                     if ( StringUtil.StrCmp(AVDB2iSeriesDateDatatype, "CHAR") == 0 && StringUtil.StrCmp(AVParameter.gxTpr_Type, "D") == 0 )
                     {
                        // Hyphens are removed, so YYYY-MM-DD text becomes YYYYMMDD.
                        return "'" + StringUtil.StringReplace( value, "-", "") + "'";
                     }
                     return quoted;
                  // Any other DBMS name gets the plain quoted text.
                  default:
                     return quoted;
               }
            default:
               return quoted;
         }
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      string AVDBMS ;
      string AVDB2iSeriesDateDatatype ;
      Sdtgxpl_Parameter AVParameter ;
      string AVValue ;
      GxSimpleCollection AVValues ;
      int AVi ;
   }

}
