/*
 * Exposes an OAuth application client record to REST serialization under the data contract name
 * OAuthApplicationClientSDT by wrapping a SdtOAuthApplicationClientSDT held in the base collection
 * item. Each data member reads from and writes to that wrapped object. Most text fields lose
 * trailing spaces on output, and the two timestamps are turned into strings and back. An empty
 * wrapped object is created before deserialization so the setters have somewhere to write.
 */
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Http;
namespace Jalnora.Security.API.MySQL {
	[DataContract(Name=@"OAuthApplicationClientSDT", Namespace="jalnora.security")]
	public class SdtOAuthApplicationClientSDT_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtOAuthApplicationClientSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtOAuthApplicationClientSDT_RESTInterface(): base()
		{
		}

		public SdtOAuthApplicationClientSDT_RESTInterface(Jalnora.Security.API.MySQL.SdtOAuthApplicationClientSDT psdt): base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name=@"Id", Order=0)]
		public string gxTpr_Id
		{
			// Trailing spaces are stripped only when reading. The setter stores the incoming value
			// unchanged, so a value written with trailing spaces comes back without them.
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Id);
			}
			set { 
				sdt.gxTpr_Id = value;
			}
		}

		[DataMember(Name=@"Name", Order=1)]
		public string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}
			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name=@"Description", Order=2)]
		public string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}
			set { 
				sdt.gxTpr_Description = value;
			}
		}

		[DataMember(Name=@"Secret", Order=3)]
		public string gxTpr_Secret
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Secret);
			}
			set { 
				sdt.gxTpr_Secret = value;
			}
		}

		[DataMember(Name=@"ImageURL", Order=4)]
		public string gxTpr_Imageurl
		{
			get { 
				// The URL and domain fields are passed through untrimmed, unlike the other text
				// fields.
				return sdt.gxTpr_Imageurl;
			}
			set { 
				sdt.gxTpr_Imageurl = value;
			}
		}

		[DataMember(Name=@"SiteURL", Order=5)]
		public string gxTpr_Siteurl
		{
			get { 
				return sdt.gxTpr_Siteurl;
			}
			set { 
				sdt.gxTpr_Siteurl = value;
			}
		}

		[DataMember(Name=@"SiteDomain", Order=6)]
		public string gxTpr_Sitedomain
		{
			get { 
				return sdt.gxTpr_Sitedomain;
			}
			set { 
				sdt.gxTpr_Sitedomain = value;
			}
		}

		[DataMember(Name=@"Created", Order=7)]
		public string gxTpr_Created
		{
			get { 
				// The timestamp travels as text: TToC2 formats it on output and CToT2 parses it
				// back in the setter.
				return DateTimeUtil.TToC2( sdt.gxTpr_Created);
			}
			set { 
				sdt.gxTpr_Created = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name=@"Revoked", Order=8)]
		public string gxTpr_Revoked
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Revoked);
			}
			set { 
				sdt.gxTpr_Revoked = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name=@"User", Order=9)]
		public string gxTpr_User
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_User);
			}
			set { 
				sdt.gxTpr_User = value;
			}
		}

		[DataMember(Name=@"Scope", Order=10)]
		public GxSimpleCollection gxTpr_Scope
		{
			get { 
				// This is a reference cast, so changes to the returned collection affect the
				// wrapped object directly.
				return (GxSimpleCollection)(sdt.gxTpr_Scope);
			}
			set { 
				sdt.gxTpr_Scope = value;
			}
		}
		#endregion

		#region Sdt
		public Jalnora.Security.API.MySQL.SdtOAuthApplicationClientSDT sdt
		{
			get {
				return (Jalnora.Security.API.MySQL.SdtOAuthApplicationClientSDT)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so without this step the property
		/// setters would dereference a null wrapped object.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtOAuthApplicationClientSDT() ;
			}
		}
		#endregion
	}
}
