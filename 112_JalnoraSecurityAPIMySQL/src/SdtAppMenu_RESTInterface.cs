/*
 * Exposes an application menu record (SdtAppMenu) as a REST data contract, converting each member
 * of the wrapped object to and from text. Numeric keys travel as left-trimmed decimal strings and
 * most text as right-trimmed strings. Timestamps pass through DateTimeUtil, and the language and
 * property lists travel as collections of the two item wrapper types. Every property reads and
 * writes the object in the base class's Sdt slot, which the deserializing hook creates when
 * missing. A lazily computed hash is serialized after all data members.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Programs;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.Services;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"AppMenu", Namespace = "jalnora.security")]
   public class SdtAppMenu_RESTInterface : GxGenericCollectionItem<SdtAppMenu>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppMenu_RESTInterface( ) : base()
      {	
      }

      public SdtAppMenu_RESTInterface( SdtAppMenu psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"RepId", Order = 0 )]
      [GxSeudo()]
      public String gxTpr_Repid
      {
         get {
            // LTrim removes the leading blanks that Str adds to reach width 9 with no decimals, so
            // a RepId of 42 is sent as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            // Val parses with "." as the decimal separator, and the cast truncates, so "12.7"
            // stores 12. Text beyond the int range makes the decimal-to-int cast throw
            // OverflowException.
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, ".")) ;
         }

      }

      [GxSeudo()]
      [DataMember( Name = @"AppId", Order = 1 )]
      public String gxTpr_Appid
      {
         get {
            // Same scheme as RepId, but with width 12 and a long target. AppMnuId and AppMnuSerOpt
            // below follow this pattern too.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
         }

         set {
            sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, ".")) ;
         }

      }

      [GxSeudo()]
      [DataMember( Name = @"AppMnuId", Order = 2 )]
      public String gxTpr_Appmnuid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appmnuid), 12, 0));
         }

         set {
            sdt.gxTpr_Appmnuid = (long)(NumberUtil.Val( value, ".")) ;
         }

      }

      [GxSeudo()]
      [DataMember( Name = @"AppMnuGUID", Order = 3 )]
      public String gxTpr_Appmnuguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnuguid);
         }

         set {
            sdt.gxTpr_Appmnuguid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = @"AppMnuToken", Order = 4 )]
      public String gxTpr_Appmnutoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnutoken);
         }

         set {
            sdt.gxTpr_Appmnutoken = value;
         }

      }

      [DataMember( Name = @"AppMnuName", Order = 5 )]
      [GxSeudo()]
      public String gxTpr_Appmnuname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnuname);
         }

         set {
            sdt.gxTpr_Appmnuname = value;
         }

      }

      [DataMember( Name = @"AppMnuDsc", Order = 6 )]
      [GxSeudo()]
      public String gxTpr_Appmnudsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnudsc);
         }

         set {
            sdt.gxTpr_Appmnudsc = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = @"AppMnuSerOpt", Order = 7 )]
      public String gxTpr_Appmnuseropt
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appmnuseropt), 12, 0));
         }

         set {
            sdt.gxTpr_Appmnuseropt = (long)(NumberUtil.Val( value, ".")) ;
         }

      }

      [DataMember( Name = @"Lng", Order = 8 )]	
      public GxGenericCollection<SdtAppMenu_Language_RESTInterface> gxTpr_Lng
      {
         get {
            // Builds a new wrapper around the inner language list on every read, so each item is
            // serialized through SdtAppMenu_Language_RESTInterface.
            return new GxGenericCollection<SdtAppMenu_Language_RESTInterface>(sdt.gxTpr_Lng);
         }

         set {
            // The inner list is handed to the incoming wrapper's LoadCollection rather than
            // replaced. This relies on sdt already existing, which checkSdt guarantees during
            // deserialization.
            value.LoadCollection(sdt.gxTpr_Lng);
         }

      }

      [DataMember( Name = @"Prop", Order = 9 )]	
      public GxGenericCollection<SdtAppMenu_Property_RESTInterface> gxTpr_Prop
      {
         get {
            // Like Lng, each read wraps the inner property list afresh in
            // SdtAppMenu_Property_RESTInterface items.
            return new GxGenericCollection<SdtAppMenu_Property_RESTInterface>(sdt.gxTpr_Prop);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Prop);
         }

      }

      [GxSeudo()]
      [DataMember( Name = @"AppMnuCreDate", Order = 10 )]
      public String gxTpr_Appmnucredate
      {
         get {
            // The wire form of both timestamps is whatever TToC2 produces and CToT2 accepts, so
            // the two conversions must stay paired.
            return DateTimeUtil.TToC2( sdt.gxTpr_Appmnucredate);
         }

         set {
            sdt.gxTpr_Appmnucredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"AppMnuCreUser", Order = 11 )]
      [GxSeudo()]
      public String gxTpr_Appmnucreuser
      {
         get {
            // The user names are passed through untrimmed, unlike the other text members.
            return sdt.gxTpr_Appmnucreuser;
         }

         set {
            sdt.gxTpr_Appmnucreuser = value;
         }

      }

      [DataMember( Name = @"AppMnuUpdDate", Order = 12 )]
      [GxSeudo()]
      public String gxTpr_Appmnuupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Appmnuupddate);
         }

         set {
            sdt.gxTpr_Appmnuupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"AppMnuUpdUser", Order = 13 )]
      [GxSeudo()]
      public String gxTpr_Appmnuupduser
      {
         get {
            return sdt.gxTpr_Appmnuupduser;
         }

         set {
            sdt.gxTpr_Appmnuupduser = value;
         }

      }

      #endregion

      #region Sdt
      public SdtAppMenu sdt
      {
         get {
            return (SdtAppMenu)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Supplies an empty SdtAppMenu before deserialized members arrive, because the serializer
      /// skips constructors.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppMenu() ;
         }
      }
      #endregion

      /// <summary>
      /// Order 30 places the hash after every data member above, whose orders run from 0 to 13.
      /// </summary>
      [DataMember( Name = "gx_md5_hash", Order = 30)]
		public string Hash
		{
			get {
				// While md5Hash holds no value, the first read calls getHash and caches the
				// result. A value already set, for example by the deserializer, is returned
				// unchanged.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = (string)(getHash());
				}

				return md5Hash;
			}

			set {
				md5Hash = value;
			}
		}
		private string md5Hash ;
   }
}
