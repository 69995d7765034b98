/*
 * Exposes a SdtOAuthAutorizartionRequestSDT to DataContract serialization as ten named members in
 * a fixed order. Each member forwards to the wrapped object held by the GxGenericCollectionItem
 * base. Most text members come back with trailing spaces trimmed, and the three timestamp members
 * travel as strings.
 */
using System;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Application;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name=@"OAuthAutorizartionRequestSDT", Namespace="jalnora.security")]
	public class SdtOAuthAutorizartionRequestSDT_RESTInterface : GxGenericCollectionItem<SdtOAuthAutorizartionRequestSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtOAuthAutorizartionRequestSDT_RESTInterface( ) : base()
		{
		}

		public SdtOAuthAutorizartionRequestSDT_RESTInterface( SdtOAuthAutorizartionRequestSDT psdt ) : base(psdt)
		{
		}


		/// <summary>
		/// Getters right-trim the stored value; setters pass the incoming string through unchanged.
		/// </summary>
		[DataMember( Name="Id" , Order=0 )]
		public  string gxTpr_Id
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Id);
			}

			set { 
				 sdt.gxTpr_Id = value;
			}
		
		}

		[DataMember( Name="ApplicationId" , Order=1 )]
		public  string gxTpr_Applicationid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Applicationid);
			}

			set { 
				 sdt.gxTpr_Applicationid = value;
			}
		
		}

		[DataMember( Name="Scope" , Order=2 )]
		public  string gxTpr_Scope
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Scope);
			}

			set { 
				 sdt.gxTpr_Scope = value;
			}
		
		}

		/// <summary>
		/// Unlike the other text members, RedirectURI is returned exactly as stored, without
		/// trimming.
		/// </summary>
		[DataMember( Name="RedirectURI" , Order=3 )]
		public  string gxTpr_Redirecturi
		{
			get { 
				return sdt.gxTpr_Redirecturi;
			}

			set { 
				 sdt.gxTpr_Redirecturi = value;
			}
		
		}

		[DataMember( Name="ResponseType" , Order=4 )]
		public  string gxTpr_Responsetype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Responsetype);
			}

			set { 
				 sdt.gxTpr_Responsetype = value;
			}
		
		}

		[DataMember( Name="AccessToken" , Order=5 )]
		public  string gxTpr_Accesstoken
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Accesstoken);
			}

			set { 
				 sdt.gxTpr_Accesstoken = value;
			}
		
		}

		[DataMember( Name="PermissionCode" , Order=6 )]
		public  string gxTpr_Permissioncode
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Permissioncode);
			}

			set { 
				 sdt.gxTpr_Permissioncode = value;
			}
		
		}

		/// <summary>
		/// Created, Authorized and Revoked are turned into text by DateTimeUtil.TToC2 on read and
		/// parsed back by CToT2 on write, so the body carries strings rather than native date
		/// values.
		/// </summary>
		[DataMember( Name="Created" , Order=7 )]
		public  string gxTpr_Created
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Created);
			}

			set { 
				 sdt.gxTpr_Created = DateTimeUtil.CToT2( value);
			}
		
		}

		[DataMember( Name="Authorized" , Order=8 )]
		public  string gxTpr_Authorized
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Authorized);
			}

			set { 
				 sdt.gxTpr_Authorized = DateTimeUtil.CToT2( value);
			}
		
		}

		[DataMember( Name="Revoked" , Order=9 )]
		public  string gxTpr_Revoked
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Revoked);
			}

			set { 
				 sdt.gxTpr_Revoked = DateTimeUtil.CToT2( value);
			}
		
		}


		/// <summary>
		/// Typed view over the base Sdt; it casts on every get.
		/// </summary>
		public SdtOAuthAutorizartionRequestSDT sdt
		{
			get { 
				return (SdtOAuthAutorizartionRequestSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		
		}

		/// <summary>
		/// DataContract deserialization skips constructors, so this provides an empty wrapped
		/// object before the member setters write into it.
		/// </summary>
		[OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtOAuthAutorizartionRequestSDT() ;
			}
		}
	}
}
