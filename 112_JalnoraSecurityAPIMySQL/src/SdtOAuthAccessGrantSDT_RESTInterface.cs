/*
 * Adapts an OAuth access grant object to a DataContract shape for REST serialization. Each
 * property reads from and writes to one wrapped SDT held by the base class. Text values are
 * right-trimmed when read, and timestamps are converted to and from text. Nested user, application
 * and permission objects are exposed through their own REST wrapper types. A deserialization hook
 * creates the inner object before any member setter runs.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Db;
using GeneXus.Deploy.AzureCloudStorage;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Web.Security;
using GeneXus.Web.Controls;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The contract name and namespace set the wire type. Each DataMember Name sets the field's
	/// wire name, and Order fixes the field sequence from 0 to 9.
	/// </summary>
	[DataContract(Name="OAuthAccessGrantSDT", Namespace="jalnora.security")]
	public class SdtOAuthAccessGrantSDT_RESTInterface : GxGenericCollectionItem<SdtOAuthAccessGrantSDT>, IRequiresSessionState
	{
		public SdtOAuthAccessGrantSDT_RESTInterface( ) : base()
		{
		}

		/// <summary>
		/// Wraps an existing SDT. The base class keeps it, and the sdt property reads it back
		/// through Sdt.
		/// </summary>
		public SdtOAuthAccessGrantSDT_RESTInterface( SdtOAuthAccessGrantSDT psdt ) : base(psdt)
		{
		}

		#pragma warning disable 429
		[DataMember( Name="Code", Order=0 )]
		public string gxTpr_Code
		{
			get{ 
				// Trailing blanks are dropped on output, so "abc  " serializes as "abc". The
				// setter stores incoming text unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Code) ;
			}

			set{
				sdt.gxTpr_Code = (string) value;
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="User", Order=1 )]
		public SdtUserSDT_RESTInterface gxTpr_User
		{
			get{ 
				// A new wrapper is built around the nested user SDT on each read.
				return new SdtUserSDT_RESTInterface(sdt.gxTpr_User) ;
			}

			set{
				// Stores the incoming wrapper's inner SDT. A null value throws here because
				// value.sdt is dereferenced.
				sdt.gxTpr_User = value.sdt;
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="Application", Order=2 )]
		public SdtClientApplicationSDT_RESTInterface gxTpr_Application
		{
			get{ 
				return new SdtClientApplicationSDT_RESTInterface(sdt.gxTpr_Application) ;
			}

			set{
				sdt.gxTpr_Application = value.sdt;
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="Permission", Order=3 )]
		public SdtApplicationPermissionSDT_RESTInterface gxTpr_Permission
		{
			get{ 
				return new SdtApplicationPermissionSDT_RESTInterface(sdt.gxTpr_Permission) ;
			}

			set{
				sdt.gxTpr_Permission = value.sdt;
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="Scope", Order=4 )]
		public string gxTpr_Scope
		{
			get{ 
				return StringUtil.RTrim( sdt.gxTpr_Scope) ;
			}

			set{
				sdt.gxTpr_Scope = (string) value;
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="AccessToken", Order=5 )]
		public string gxTpr_Accesstoken
		{
			get{ 
				return StringUtil.RTrim( sdt.gxTpr_Accesstoken) ;
			}

			set{
				sdt.gxTpr_Accesstoken = (string) value;
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="RefreshToken", Order=6 )]
		public string gxTpr_Refreshtoken
		{
			get{ 
				return StringUtil.RTrim( sdt.gxTpr_Refreshtoken) ;
			}

			set{
				sdt.gxTpr_Refreshtoken = (string) value;
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="Created", Order=7 )]
		public string gxTpr_Created
		{
			get{ 
				// Timestamps travel as text. TToC2 formats the value on read, and CToT2 parses it
				// on write.
				return DateTimeUtil.TToC2( sdt.gxTpr_Created) ;
			}

			set{
				sdt.gxTpr_Created = DateTimeUtil.CToT2( value );
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="Authorized", Order=8 )]
		public string gxTpr_Authorized
		{
			get{ 
				return DateTimeUtil.TToC2( sdt.gxTpr_Authorized) ;
			}

			set{
				sdt.gxTpr_Authorized = DateTimeUtil.CToT2( value );
			}

		}
		#pragma warning restore 429
		#pragma warning disable 429
		[DataMember( Name="Revoked", Order=9 )]
		public string gxTpr_Revoked
		{
			get{ 
				return DateTimeUtil.TToC2( sdt.gxTpr_Revoked) ;
			}

			set{
				sdt.gxTpr_Revoked = DateTimeUtil.CToT2( value );
			}

		}
		#pragma warning restore 429
		

		/// <summary>
		/// Typed view over the base class's Sdt value, cast to this SDT type.
		/// </summary>
		public SdtOAuthAccessGrantSDT sdt
		{
			get { 
				return (SdtOAuthAccessGrantSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization runs no constructors. This hook creates an empty SDT before
		/// the member setters write into it; without it, each setter would dereference null.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtOAuthAccessGrantSDT() ;
			}
		}
	}
}
