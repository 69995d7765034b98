/*
 * Exposes a subtotal object to a DataContract serializer as two string members, converting its
 * decimal Value and integer TotItems to and from text through a wrapped instance that a
 * deserialization hook supplies.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.Application;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Web.Services.Protocols;
using System.Web.Services;
using GeneXus.XML;
using System.Web.SessionState;
namespace GXplorer.Services
{
   [DataContract(Name = @"gxpl_Subtotal", Namespace = "GXplorerServices")]
   public class Sdtgxpl_Subtotal_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Subtotal>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_Subtotal_RESTInterface() : base()
      {	
      }

      public Sdtgxpl_Subtotal_RESTInterface( Sdtgxpl_Subtotal psdt ) : base(psdt)
      {	
      }


      [DataMember( Name = "Value" , Order = 0 )]
      public  string gxTpr_Value
      {
         get { 
            // Formatted in width 12 with 2 decimals and left-trimmed, so 5.5 comes out as "5.50";
            // the setter parses with "." as the decimal separator.
            return StringUtil.LTrim( StringUtil.Str( sdt.gxTpr_Value, 12, 2)) ;
         }

         set { 
            sdt.gxTpr_Value = NumberUtil.Val( value, ".");
         }

      }

      [DataMember( Name = "TotItems" , Order = 1 )]
      public  string gxTpr_Totitems
      {
         get { 
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Totitems), 8, 0)) ;
         }

         set { 
            // The parsed decimal is cast to int, which drops the fraction toward zero, so "3.7"
            // stores 3.
            sdt.gxTpr_Totitems = (int)(NumberUtil.Val( value, "."));
         }

      }

      public Sdtgxpl_Subtotal sdt
      {
         get { 
            return (Sdtgxpl_Subtotal)Sdt ;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Creates the wrapped object before members are set, because deserialization skips
      /// constructors.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_Subtotal() ;
         }
      }
   }
}
