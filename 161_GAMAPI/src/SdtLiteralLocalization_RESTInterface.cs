/*
 * Exposes a wrapped SdtLiteralLocalization for REST data-contract serialization, with each
 * serialized property reading and writing straight through to the wrapped object. The language id
 * is right-trimmed on read, and the creation and update timestamps travel as strings converted
 * with DateTimeUtil in both directions. A deserialization hook creates the wrapped object before
 * any member is set. A hash is filled from getHash on first read unless a value was supplied.
 */
using System.Runtime.Serialization;
using System.Web;
using System.Web.SessionState;
using GeneXus.Utils;

namespace GAM.API
{
	[DataContract(Name="LiteralLocalization", Namespace="GAM")]
    public class SdtLiteralLocalization_RESTInterface : GeneXus.Utils.GxGenericCollectionItem<SdtLiteralLocalization>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtLiteralLocalization_RESTInterface() : base()
		{
		}

		public SdtLiteralLocalization_RESTInterface( SdtLiteralLocalization psdt ) : base(psdt)
		{
		}
        [DataMember(Name="Literal", Order=0)]
        [GxSeudo()]
		public  string gxTpr_Literal
		{
			get { 
				return sdt.gxTpr_Literal; 
			}
			set { 
				 sdt.gxTpr_Literal = value;
			}
		}

        [GxSeudo()]
        [DataMember(Name="LanguageId", Order=1)]
		public string gxTpr_Languageid
		{
			get { 
				// Trimming happens only on read; the setter stores the incoming value untrimmed.
				return StringUtil.RTrim( sdt.gxTpr_Languageid);
			}
			set { 
				sdt.gxTpr_Languageid = value;
			}
		}

        [GxSeudo()]
        [DataMember(Name="LiteralLocalized", Order=2)]
		public  string gxTpr_Literallocalized
		{
			get { 
				return sdt.gxTpr_Literallocalized; 
			}
			set { 
				 sdt.gxTpr_Literallocalized = value;
			}
		}

        [DataMember(Name="LiteralLocalizationCreDate", Order=3)]
        [GxSeudo()]
		public string gxTpr_Literallocalizationcredate
		{
			get { 
				// Serialized as text via TToC2; the setter parses text back with CToT2, so both
				// must agree on format for a round trip.
				return DateTimeUtil.TToC2( sdt.gxTpr_Literallocalizationcredate);
			}
			set { 
				sdt.gxTpr_Literallocalizationcredate = DateTimeUtil.CToT2( value);
			}
		}

        [GxSeudo()]
        [DataMember(Name="LiteralLocalizationCreUser", Order=4)]
		public  string gxTpr_Literallocalizationcreuser
		{
			get { 
				return sdt.gxTpr_Literallocalizationcreuser; 
			}
			set { 
				 sdt.gxTpr_Literallocalizationcreuser = value;
			}
		}

        [DataMember(Name="LiteralLocalizationUpdDate", Order=5)]
        [GxSeudo()]
		public string gxTpr_Literallocalizationupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Literallocalizationupddate);
			}
			set { 
				sdt.gxTpr_Literallocalizationupddate = DateTimeUtil.CToT2( value);
			}
		}

        [GxSeudo()]
        [DataMember(Name="LiteralLocalizationUpdUser", Order=6)]
		public  string gxTpr_Literallocalizationupduser
		{
			get { 
				return sdt.gxTpr_Literallocalizationupduser; 
			}
			set { 
				 sdt.gxTpr_Literallocalizationupduser = value;
			}
		}


		/// <summary>
		/// Typed view over the base class's Sdt storage; the getter casts, so Sdt must hold an
		/// SdtLiteralLocalization.
		/// </summary>
		public SdtLiteralLocalization sdt
		{
			get { 
				return (SdtLiteralLocalization)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The data-contract serializer skips constructors, so this runs before the property
		/// setters to give them a non-null sdt to write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtLiteralLocalization() ;
			}
		}


		/// <summary>
		/// Order 20 places the hash after all data fields in the output.
		/// </summary>
		[DataMember(Name="gx_md5_hash", Order=20)]
		public string Hash
		{
			get {
				// getHash runs only while md5Hash compares equal to null; a hash assigned through
				// the setter is returned unchanged.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}

			set {
				md5Hash = value;
			}
		}

		private string md5Hash;
	}
}
