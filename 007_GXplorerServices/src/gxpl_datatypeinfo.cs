using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Reads the data type of an item of an object's metadata. The reader stands on its Properties
   /// element, whose Property children hold a Name and a Value: Type (Numeric, Character, VarChar,
   /// LongVarChar, Date, DateTime, Boolean), Decimals and Picture. Numerics with decimals are reals.
   /// The default value is the empty value of the type.
   /// </summary>
   public class gxpl_datatypeinfo : GXProcedure
   {
      public gxpl_datatypeinfo( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_datatypeinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( GeneXus.XML.GXXMLReader aP0_XMLReader,
                           out string aP1_GXType,
                           out string aP2_DefValue,
                           out string aP3_Picture )
      {
         this.AVXMLReader = aP0_XMLReader;
         this.AVGXType = "";
         this.AVDefValue = "";
         this.AVPicture = "";
         initialize();
         executePrivate();
         aP1_GXType = this.AVGXType;
         aP2_DefValue = this.AVDefValue;
         aP3_Picture = this.AVPicture;
      }

      void executePrivate( )
      {
         // Reset here so a run on a reused instance does not inherit an earlier Type or Decimals.
         AVType = "";
         AVDecimals = 0;
         // When IsSimple is not 0 nothing is read, Type stays empty and the result is C with an
         // empty default and picture.
         if ( AVXMLReader.IsSimple == 0 )
         {
            // A node of type 2 named Properties ends the loop; Read returning 0 or less ends it
            // too.
            while ( ( AVXMLReader.Read() > 0 ) && ! ( ( StringUtil.StrCmp(AVXMLReader.Name, "Properties") == 0 ) && ( AVXMLReader.NodeType == 2 ) ) )
            {
               // Each Name is held until its Value arrives, so a Value pairs with the most recent
               // Name before it. A Value seen before any Name matches nothing, because Name starts
               // empty.
               if ( ( StringUtil.StrCmp(AVXMLReader.Name, "Name") == 0 ) && ( AVXMLReader.NodeType == 1 ) )
               {
                  AVName = AVXMLReader.Value;
               }
               else if ( ( StringUtil.StrCmp(AVXMLReader.Name, "Value") == 0 ) && ( AVXMLReader.NodeType == 1 ) )
               {
                  if ( StringUtil.StrCmp(AVName, "Type") == 0 )
                  {
                     AVType = AVXMLReader.Value;
                  }
                  else if ( StringUtil.StrCmp(AVName, "Decimals") == 0 )
                  {
                     // Parsed with "." as decimal separator and cut to an integer, e.g. "2" gives
                     // 2.
                     AVDecimals = (int)(NumberUtil.Val( AVXMLReader.Value, "."));
                  }
                  else if ( StringUtil.StrCmp(AVName, "Picture") == 0 )
                  {
                     AVPicture = AVXMLReader.Value;
                  }
               }
            }
         }
         switch ( AVType )
         {
            case "Numeric":
               // E.g. Numeric with Decimals 2 gives R, and with Decimals 0 or none gives I; both
               // default to "0".
               AVGXType = ((AVDecimals>0) ? "R" : "I");
               AVDefValue = "0";
               break;
            case "Date":
               AVGXType = "D";
               AVDefValue = "";
               break;
            case "DateTime":
               AVGXType = "T";
               AVDefValue = "";
               break;
            case "Boolean":
               AVGXType = "B";
               AVDefValue = "false";
               break;
            // Character, VarChar and LongVarChar, as well as unknown types, all end here.
            default:
               AVGXType = "C";
               AVDefValue = "";
               break;
         }
         cleanup();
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
         AVType = "";
         AVName = "";
         context.Gx_err = 0;
      }

      GeneXus.XML.GXXMLReader AVXMLReader ;
      string AVGXType ;
      string AVDefValue ;
      string AVPicture ;
      string AVType ;
      int AVDecimals ;
      string AVName ;
   }

}
