/*
 * Maps a token type and its nested language and element lists to a REST data contract over a
 * wrapped token type object. Scalar members turn numbers and dates into text on read and parse
 * them back on write. The two list members wrap or load the wrapped object's collections using the
 * item interfaces defined for languages and elements. A deserialization hook creates the wrapped
 * object before members are set, and a hash member is computed lazily by getHash and cached in
 * md5Hash.
 */
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Utils;
using System.Xml.Serialization;
using GeneXus.Http.Server;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name ="AppPrmTokenType", Namespace ="jalnora.security")]
   public class SdtAppPrmTokenType_RESTInterface : GxGenericCollectionItem<SdtAppPrmTokenType>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppPrmTokenType_RESTInterface( ) : base()
      {
      }

      public SdtAppPrmTokenType_RESTInterface( SdtAppPrmTokenType psdt ) : base(psdt)
      {
      }

      [DataMember( Name="RepId", Order=0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            // RepId is formatted with width 9 and then left-trimmed, so 7 is sent as "7".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name="AppId", Order=1 )]
      [GxSeudo()]
      public  string gxTpr_Appid
      {
         get {
            // AppId uses width 12 and is stored as a long, so it holds larger ids than RepId, and
            // the setter drops any fraction.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
         }

         set {
            sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name="AppPrmTokenTypeGUID", Order=2 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypeguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypeguid);
         }

         set {
            sdt.gxTpr_Appprmtokentypeguid = value;
         }

      }

      [DataMember( Name="AppPrmTokenTypeName", Order=3 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypename
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypename);
         }

         set {
            sdt.gxTpr_Appprmtokentypename = value;
         }

      }

      [DataMember( Name="AppPrmTokenTypeDsc", Order=4 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypedsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypedsc);
         }

         set {
            sdt.gxTpr_Appprmtokentypedsc = value;
         }

      }

      [DataMember( Name="Lng", Order=5 )]
      public GxGenericCollection<SdtAppPrmTokenType_Language_RESTInterface> gxTpr_Lng
      {
         get {
            // Each read builds a new wrapper over the wrapped object's language list instead of
            // keeping one.
            return new GxGenericCollection<SdtAppPrmTokenType_Language_RESTInterface>(sdt.gxTpr_Lng) ;
         }

         set {
            // On write, the incoming collection loads its items into the wrapped object's language
            // list through LoadCollection.
            value.LoadCollection(sdt.gxTpr_Lng);
         }

      }

      [DataMember( Name="Ele", Order=6 )]
      public GxGenericCollection<SdtAppPrmTokenType_Elements_RESTInterface> gxTpr_Ele
      {
         get {
            // The element list follows the same pattern as the language list: it is wrapped on
            // read and loaded on write.
            return new GxGenericCollection<SdtAppPrmTokenType_Elements_RESTInterface>(sdt.gxTpr_Ele) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Ele);
         }

      }

      [DataMember( Name="AppPrmTokenTypeCreDate", Order=7 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypecredate
      {
         get {
            // Timestamps travel as text: TToC2 formats the stored value, and CToT2 parses incoming
            // text back into it.
            return DateTimeUtil.TToC2( sdt.gxTpr_Appprmtokentypecredate);
         }

         set {
            sdt.gxTpr_Appprmtokentypecredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name="AppPrmTokenTypeCreUser", Order=8 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypecreuser
      {
         get {
            // The creating user is returned as stored, without the RTrim applied to the other text
            // members.
            return sdt.gxTpr_Appprmtokentypecreuser ;
         }

         set {
            sdt.gxTpr_Appprmtokentypecreuser = value;
         }

      }

      [DataMember( Name="AppPrmTokenTypeUpdDate", Order=9 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypeupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Appprmtokentypeupddate);
         }

         set {
            sdt.gxTpr_Appprmtokentypeupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name="AppPrmTokenTypeUpdUser", Order=10 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypeupduser
      {
         get {
            return sdt.gxTpr_Appprmtokentypeupduser ;
         }

         set {
            sdt.gxTpr_Appprmtokentypeupduser = value;
         }

      }

      public SdtAppPrmTokenType sdt
      {
         get {
            return (SdtAppPrmTokenType)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // The serializer skips constructors, so sdt is created here before any setter runs.
         if ( sdt == null )
         {
            sdt = new SdtAppPrmTokenType() ;
         }
      }

      /// <summary>
      /// Order 28 places the hash after all the other members in serialized output.
      /// </summary>
      [DataMember( Name="gx_md5_hash", Order=28 )]
      public string Hash
      {
         get {
            // The hash is computed by getHash only while md5Hash is unset, then cached. A value
            // received in deserialized input is kept as it is.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            md5Hash = value ;
         }

      }

      private string md5Hash ;
   }
}
