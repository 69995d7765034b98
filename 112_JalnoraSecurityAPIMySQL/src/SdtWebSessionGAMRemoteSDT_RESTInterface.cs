/*
 * Presents a web-session record as a data contract for REST clients by wrapping an inner session
 * object and forwarding every property to it. Getters shape values for the wire: several strings
 * are right-trimmed, the numeric application id is turned into text, and the error list is wrapped
 * as REST error items. Setters write straight back into the wrapped object, parsing text where the
 * inner type is numeric.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Reorg;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="WebSessionGAMRemoteSDT", Namespace="jalnora.security")]
	public class SdtWebSessionGAMRemoteSDT_RESTInterface : GxGenericCollectionItem<SdtWebSessionGAMRemoteSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWebSessionGAMRemoteSDT_RESTInterface( ) : base()
		{
		}

		public SdtWebSessionGAMRemoteSDT_RESTInterface( SdtWebSessionGAMRemoteSDT psdt ) : base(psdt)
		{
		}        

		[DataMember( Name = "Type", Order = 0 )]
		public string gxTpr_Type
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Type);
			}
			set {
				sdt.gxTpr_Type = value;
			}
		}

		[DataMember( Name = "ApplicationId", Order = 1 )]
		public string gxTpr_Applicationid
		{
			get { 
				// Formats the id with width 12 and no decimals, then left-trims so no leading
				// blanks reach the client.
				return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
			}
			set {
				// Parses with "." as the decimal separator; the cast to long truncates, so "15.9"
				// stores 15.
				sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "LocalLoginURL", Order = 2 )]
		public string gxTpr_Localloginurl
		{
			get { 
				return sdt.gxTpr_Localloginurl;
			}
			set {
				sdt.gxTpr_Localloginurl = value;
			}
		}

		[DataMember( Name = "ClientId", Order = 3 )]
		public string gxTpr_Clientid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Clientid);
			}
			set {
				sdt.gxTpr_Clientid = value;
			}
		}

		[DataMember( Name = "ClientURL", Order = 4 )]
		public string gxTpr_Clienturl
		{
			get { 
				return sdt.gxTpr_Clienturl;
			}
			set {
				sdt.gxTpr_Clienturl = value;
			}
		}

		[DataMember( Name = "ScopeUserData", Order = 5 )]
		public bool gxTpr_Scopeuserdata
		{
			get { 
				return sdt.gxTpr_Scopeuserdata;
			}
			set {
				sdt.gxTpr_Scopeuserdata = value;
			}
		}

		[DataMember( Name = "ScopeUserAdditionalData", Order = 6 )]
		public bool gxTpr_Scopeuseradditionaldata
		{
			get { 
				return sdt.gxTpr_Scopeuseradditionaldata;
			}
			set {
				sdt.gxTpr_Scopeuseradditionaldata = value;
			}
		}

		[DataMember( Name = "ScopeUserRoles", Order = 7 )]
		public bool gxTpr_Scopeuserroles
		{
			get { 
				return sdt.gxTpr_Scopeuserroles;
			}
			set {
				sdt.gxTpr_Scopeuserroles = value;
			}
		}

		[DataMember( Name = "State", Order = 8 )]
		public string gxTpr_State
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_State);
			}
			set {
				sdt.gxTpr_State = value;
			}
		}

		[DataMember( Name = "Errors", Order = 9 )]
		public GxGenericCollection<SdtErrorSDT_RESTInterface> gxTpr_Errors
		{
			get { 
				// Builds a fresh wrapper over the inner list on every read, so the returned object
				// is not cached.
				return new GxGenericCollection<SdtErrorSDT_RESTInterface>(sdt.gxTpr_Errors);
			}
			set {
				// Passes the inner error list to the incoming collection's LoadCollection instead
				// of replacing the inner reference.
				value.LoadCollection(sdt.gxTpr_Errors);
			}
		}

		public SdtWebSessionGAMRemoteSDT sdt
		{
			get { 
				return (SdtWebSessionGAMRemoteSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data-contract deserialization skips constructors, so without this hook the setters would
		/// run against a null inner object.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtWebSessionGAMRemoteSDT() ;
			}
		}
	}
}
