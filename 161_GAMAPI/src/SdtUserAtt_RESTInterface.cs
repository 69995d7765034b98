/*
 * Exposes a user attribute as the UserAtt data contract, mapping each member onto the wrapped
 * SdtUserAtt through the typed sdt accessor. Some values pass through unchanged and others are
 * converted to text: the numeric user id is formatted and parsed, and timestamps go through
 * DateTimeUtil. The nested list is exposed as SdtUserAtt_MultiValue_RESTInterface items. An extra
 * gx_md5_hash member carries a hash that is computed lazily on first read.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Application;
namespace GAM.API
{
	[DataContract(Name="UserAtt", Namespace="GAM")]
	public class SdtUserAtt_RESTInterface : GxGenericCollectionItem<SdtUserAtt>, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Cached hash text; it stays unset until Hash is read or assigned.
		/// </summary>
		string md5Hash;
		public SdtUserAtt_RESTInterface( ) : base()
		{	
		}

		public SdtUserAtt_RESTInterface( SdtUserAtt psdt ) : base(psdt)
		{	
		}

		[DataMember( Name="UserId", Order=0 )]
		[GxSeudo()] 
		public  string gxTpr_Userid
		{
			get { 
				// Formats the long as a 12-character number with no decimals, then removes the
				// left padding, so 42 comes out as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}

			set {
				// Parses the text with '.' as the decimal separator and then casts to long, which
				// truncates, so "42.9" stores 42.
				sdt.gxTpr_Userid = (long)(NumberUtil.Val( value, ".")) ;
			}
		}

		[DataMember( Name="UserAttId", Order=1 )]
		[GxSeudo()] 
		public  string gxTpr_Userattid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userattid);
			}

			set {
				sdt.gxTpr_Userattid = value;
			}
		}

		[DataMember( Name="UserAttIsEnc", Order=2 )]
		[GxSeudo()] 
		public bool gxTpr_Userattisenc
		{
			get { 
				return sdt.gxTpr_Userattisenc;
			}

			set {
				sdt.gxTpr_Userattisenc = value;
			}
		}

		[DataMember( Name="UserAttIsMV", Order=3 )]
		[GxSeudo()] 
		public bool gxTpr_Userattismv
		{
			get { 
				return sdt.gxTpr_Userattismv;
			}

			set {
				sdt.gxTpr_Userattismv = value;
			}
		}

		[DataMember( Name="UserAttVal", Order=4 )]
		[GxSeudo()] 
		public  string gxTpr_Userattval
		{
			get { 
				return sdt.gxTpr_Userattval;
			}

			set {
				sdt.gxTpr_Userattval = value;
			}
		}

		[DataMember( Name="MultiValue", Order=5 )]
		public GxGenericCollection<SdtUserAtt_MultiValue_RESTInterface> gxTpr_Multivalue
		{
			get { 
				// Each read builds a new GxGenericCollection from sdt's multi-value list. The
				// setter does not assign a new list; it passes sdt's existing list to the incoming
				// collection's LoadCollection.
				return new GxGenericCollection<SdtUserAtt_MultiValue_RESTInterface>(sdt.gxTpr_Multivalue);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Multivalue);
			}
		}

		[DataMember( Name="UserAttCreDate", Order=6 )]
		[GxSeudo()] 
		public string gxTpr_Userattcredate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userattcredate);

			}
			set {
				sdt.gxTpr_Userattcredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserAttCreUser", Order=7 )]
		[GxSeudo()] 
		public  string gxTpr_Userattcreuser
		{
			get { 
				return sdt.gxTpr_Userattcreuser;
			}

			set {
				sdt.gxTpr_Userattcreuser = value;
			}
		}

		[DataMember( Name="UserAttUpdDate", Order=8 )]
		[GxSeudo()] 
		public string gxTpr_Userattupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userattupddate);

			}
			set {
				sdt.gxTpr_Userattupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserAttUpdUser", Order=9 )]
		[GxSeudo()] 
		public  string gxTpr_Userattupduser
		{
			get { 
				return sdt.gxTpr_Userattupduser;
			}

			set {
				sdt.gxTpr_Userattupduser = value;
			}
		}

		public SdtUserAtt sdt
		{
			get { 
				return (SdtUserAtt)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// This runs before any member is set, because deserialization skips the constructors
			// and every setter dereferences sdt.
			if ( sdt == null )
			{
				sdt = new SdtUserAtt();
			}
		}
		/// <summary>
		/// Order 25 places the hash after all the attribute members. The getter calls getHash only
		/// while md5Hash compares equal to null under StringUtil.StrCmp, and after that it returns
		/// the cached value.
		/// </summary>
		[DataMember(Name="gx_md5_hash", Order=25 )]
		public string Hash
		{
			get {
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
	}
}
