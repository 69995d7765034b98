/*
 * Exposes one token element as a REST data contract by forwarding each member to a wrapped element
 * object held by the base collection item. Reads trim the text fields and turn the integer order
 * into text. Writes pass text through unchanged and parse the order back into an integer. A
 * deserialization hook creates the wrapped object before any member is set.
 */
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Utils;
using System.Xml.Serialization;
using GeneXus.Http.Server;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The DataMember names and orders set the JSON field names and their sequence, and
   /// IRequiresSessionState asks ASP.NET for read-write session access on requests that use this
   /// type.
   /// </summary>
   [DataContract(Name ="AppPrmTokenType.Elements", Namespace ="jalnora.security")]
   public class SdtAppPrmTokenType_Elements_RESTInterface : GxGenericCollectionItem<SdtAppPrmTokenType_Elements>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppPrmTokenType_Elements_RESTInterface( ) : base()
      {
      }

      public SdtAppPrmTokenType_Elements_RESTInterface( SdtAppPrmTokenType_Elements psdt ) : base(psdt)
      {
      }

      [DataMember( Name="AppPrmTokenEleName", Order=0 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokenelename
      {
         get {
            // RTrim removes trailing blanks from the stored text, so fixed-length padding is not
            // sent to the client.
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokenelename);
         }

         set {
            sdt.gxTpr_Appprmtokenelename = value;
         }

      }

      [DataMember( Name="AppPrmTokenEleDsc", Order=1 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokeneledsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokeneledsc);
         }

         set {
            sdt.gxTpr_Appprmtokeneledsc = value;
         }

      }

      [DataMember( Name="AppPrmTokenEleOrder", Order=2 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokeneleorder
      {
         get {
            // Str formats the value with width 9 and no decimals, and LTrim strips the left
            // padding, so 42 is sent as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appprmtokeneleorder), 9, 0));
         }

         set {
            // Val parses with "." as the decimal separator, and the int cast drops any fraction,
            // so "12.7" is stored as 12.
            sdt.gxTpr_Appprmtokeneleorder = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name="AppPrmTokenEleWSHost", Order=3 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokenelewshost
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokenelewshost);
         }

         set {
            sdt.gxTpr_Appprmtokenelewshost = value;
         }

      }

      [DataMember( Name="AppPrmTokenELWSName", Order=4 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokenelwsname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokenelwsname);
         }

         set {
            sdt.gxTpr_Appprmtokenelwsname = value;
         }

      }

      public SdtAppPrmTokenType_Elements sdt
      {
         get {
            // Casts the base item's untyped Sdt to the element type, and every property above
            // reads and writes through this cast.
            return (SdtAppPrmTokenType_Elements)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Data contract deserialization does not run constructors, so without this check the
         // setters would dereference a null wrapped object.
         if ( sdt == null )
         {
            sdt = new SdtAppPrmTokenType_Elements() ;
         }
      }

   }
}
