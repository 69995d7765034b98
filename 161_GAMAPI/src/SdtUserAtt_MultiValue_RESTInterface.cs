/*
 * Exposes one multi-value entry of a user attribute as the UserAtt.MultiValue data contract in the
 * GAM namespace. Every member reads and writes the SdtUserAtt_MultiValue held by the base
 * collection item, through the typed sdt accessor. Identifiers are right-trimmed on output, and
 * timestamps travel as text converted by DateTimeUtil. An OnDeserializing hook creates the wrapped
 * object before any setter runs.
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
	[DataContract(Name="UserAtt.MultiValue", Namespace="GAM")]
	public class SdtUserAtt_MultiValue_RESTInterface : GxGenericCollectionItem<SdtUserAtt_MultiValue>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserAtt_MultiValue_RESTInterface( ) : base()
		{	
		}

		public SdtUserAtt_MultiValue_RESTInterface( SdtUserAtt_MultiValue psdt ) : base(psdt)
		{	
		}

		[DataMember( Name="UserAttMVId", Order=0 )]
		[GxSeudo()] 
		public  string gxTpr_Userattmvid
		{
			get { 
				// Only the identifier is right-trimmed; the value and user fields pass through
				// unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Userattmvid);
			}

			set {
				sdt.gxTpr_Userattmvid = value;
			}
		}

		[DataMember( Name="UserAttMVVal", Order=1 )]
		[GxSeudo()] 
		public  string gxTpr_Userattmvval
		{
			get { 
				return sdt.gxTpr_Userattmvval;
			}

			set {
				sdt.gxTpr_Userattmvval = value;
			}
		}

		[DataMember( Name="UserAttMVCreDate", Order=2 )]
		[GxSeudo()] 
		public string gxTpr_Userattmvcredate
		{
			get { 
				// TToC2 turns the DateTime into text and the setter parses it back with CToT2, so
				// the two conversions must stay paired.
				return DateTimeUtil.TToC2( sdt.gxTpr_Userattmvcredate);

			}
			set {
				sdt.gxTpr_Userattmvcredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserAttMVCreUser", Order=3 )]
		[GxSeudo()] 
		public  string gxTpr_Userattmvcreuser
		{
			get { 
				return sdt.gxTpr_Userattmvcreuser;
			}

			set {
				sdt.gxTpr_Userattmvcreuser = value;
			}
		}

		[DataMember( Name="UserAttMVUpdDate", Order=4 )]
		[GxSeudo()] 
		public string gxTpr_Userattmvupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userattmvupddate);

			}
			set {
				sdt.gxTpr_Userattmvupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserAttMVUpdUser", Order=5 )]
		[GxSeudo()] 
		public  string gxTpr_Userattmvupduser
		{
			get { 
				return sdt.gxTpr_Userattmvupduser;
			}

			set {
				sdt.gxTpr_Userattmvupduser = value;
			}
		}

		public SdtUserAtt_MultiValue sdt
		{
			get { 
				return (SdtUserAtt_MultiValue)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization does not run constructors, so without this hook sdt would
		/// be null and the first property setter would throw.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserAtt_MultiValue();
			}
		}
	}
}
