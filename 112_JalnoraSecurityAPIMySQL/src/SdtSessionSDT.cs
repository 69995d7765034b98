/*
 * Holds one session's data as a plain record: its token, owning user, timestamps, flags, security
 * policy, login retries and roles. Scalar members are auto-properties that start as empty strings
 * or DateTime.MinValue. The nested user, the security policy and both collections are created on
 * first read, using the context given to the constructor. ToJSON reads every member in a fixed
 * order, so serializing always creates the nested objects. The XML attributes map the same
 * members, except the two collections, which XmlIgnore keeps out of XML, so they appear only in
 * the JSON output.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtSessionSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="SessionSDT")]
	[XmlType(TypeName="SessionSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtSessionSDT : GxUserType
	{
		/// <summary>
		/// Sets neither context nor constructorCallingAssembly, so nested members created lazily
		/// later receive whatever context the base class holds.
		/// </summary>
		public SdtSessionSDT( )
		{
		}

		/// <summary>
		/// The context stored here is the one every lazily created nested record and collection
		/// receives.
		/// </summary>
		public SdtSessionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Adds each member under its JSON name in the order listed, which fixes the key order of
		/// the output. Reading gxTpr_User, gxTpr_Securitypolicy, gxTpr_Loginretries and gxTpr_Roles
		/// through their getters creates them if unset. The JSON therefore always has an object or
		/// collection under those names, never a missing member.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Token", gxTpr_Token, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("Date", gxTpr_Date, false);
			AddObjectProperty("Status", gxTpr_Status, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("InitialURL", gxTpr_Initialurl, false);
			AddObjectProperty("InitialIPAddress", gxTpr_Initialipaddress, false);
			AddObjectProperty("InitialDeviceId", gxTpr_Initialdeviceid, false);
			AddObjectProperty("BrowserId", gxTpr_Browserid, false);
			AddObjectProperty("OperatingSystemId", gxTpr_Operatingsystemid, false);
			AddObjectProperty("LastAccess", gxTpr_Lastaccess, false);
			AddObjectProperty("LastURL", gxTpr_Lasturl, false);
			AddObjectProperty("SecurityPolicy", gxTpr_Securitypolicy, false);
			AddObjectProperty("LoginDate", gxTpr_Logindate, false);
			AddObjectProperty("AuthenticationTypeName", gxTpr_Authenticationtypename, false);
			AddObjectProperty("LoginRetryCount", gxTpr_Loginretrycount, false);
			AddObjectProperty("IsAnonymous", gxTpr_Isanonymous, false);
			AddObjectProperty("ExternalToken", gxTpr_Externaltoken, false);
			AddObjectProperty("IsEnded", gxTpr_Isended, false);
			AddObjectProperty("Ended", gxTpr_Ended, false);
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("Expires", gxTpr_Expires, false);
			AddObjectProperty("RefreshToken", gxTpr_Refreshtoken, false);
			AddObjectProperty("Scope", gxTpr_Scope, false);
			AddObjectProperty("PermissionToken", gxTpr_Permissiontoken, false);
			AddObjectProperty("LastAccessDB", gxTpr_Lastaccessdb, false);
			AddObjectProperty("SessionInDB", gxTpr_Sessionindb, false);
			AddObjectProperty("LoginRetries", gxTpr_Loginretries, false);
			AddObjectProperty("Roles", gxTpr_Roles, false);
		}

		[XmlElement(ElementName="Token")]
		public string gxTpr_Token { get; set; } = "";

		[XmlElement(ElementName="User")]
		public SdtUserSDT gxTpr_User
		{
			// The ?? assignment creates the user record only on the first read and returns the
			// same instance afterwards. Setting null makes the next read create a fresh empty one.
			get { return gxTv_User ?? (gxTv_User = new SdtUserSDT( context)); }
			set { gxTv_User = value; }
		}
		private SdtUserSDT gxTv_User ;

		[XmlElement(ElementName="Date")]
		public DateTime gxTpr_Date { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Status")]
		public string gxTpr_Status { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public short gxTpr_Type { get; set; }

		[XmlElement(ElementName="InitialURL")]
		public string gxTpr_Initialurl { get; set; } = "";

		[XmlElement(ElementName="InitialIPAddress")]
		public string gxTpr_Initialipaddress { get; set; } = "";

		[XmlElement(ElementName="InitialDeviceId")]
		public string gxTpr_Initialdeviceid { get; set; } = "";

		[XmlElement(ElementName="BrowserId")]
		public short gxTpr_Browserid { get; set; }

		[XmlElement(ElementName="OperatingSystemId")]
		public short gxTpr_Operatingsystemid { get; set; }

		[XmlElement(ElementName="LastAccess")]
		public DateTime gxTpr_Lastaccess { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="LastURL")]
		public string gxTpr_Lasturl { get; set; } = "";

		[XmlElement(ElementName="SecurityPolicy")]
		public SdtSecurityPolicySDT gxTpr_Securitypolicy
		{
			get { return gxTv_Securitypolicy ?? (gxTv_Securitypolicy = new SdtSecurityPolicySDT( context)); }
			set { gxTv_Securitypolicy = value; }
		}
		private SdtSecurityPolicySDT gxTv_Securitypolicy ;

		[XmlElement(ElementName="LoginDate")]
		public DateTime gxTpr_Logindate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AuthenticationTypeName")]
		public string gxTpr_Authenticationtypename { get; set; } = "";

		/// <summary>
		/// Setters store values as given, and no member is checked against another, so
		/// LoginRetryCount and the number of items in gxTpr_Loginretries stay in step only if
		/// callers keep them so.
		/// </summary>
		[XmlElement(ElementName="LoginRetryCount")]
		public int gxTpr_Loginretrycount { get; set; }

		[XmlElement(ElementName="IsAnonymous")]
		public bool gxTpr_Isanonymous { get; set; }

		[XmlElement(ElementName="ExternalToken")]
		public string gxTpr_Externaltoken { get; set; } = "";

		[XmlElement(ElementName="IsEnded")]
		public bool gxTpr_Isended { get; set; }

		[XmlElement(ElementName="Ended")]
		public DateTime gxTpr_Ended { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		[XmlElement(ElementName="Expires")]
		public DateTime gxTpr_Expires { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RefreshToken")]
		public string gxTpr_Refreshtoken { get; set; } = "";

		[XmlElement(ElementName="Scope")]
		public string gxTpr_Scope { get; set; } = "";

		[XmlElement(ElementName="PermissionToken")]
		public string gxTpr_Permissiontoken { get; set; } = "";

		[XmlElement(ElementName="LastAccessDB")]
		public DateTime gxTpr_Lastaccessdb { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="SessionInDB")]
		public bool gxTpr_Sessionindb { get; set; }

		/// <summary>
		/// XmlIgnore keeps this collection out of XML serialization, but it still reaches JSON
		/// through ToJSON. It is built on first read with the item type name SessionSDT_LoginRetry
		/// in the jalnora.security namespace.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtSessionSDT_LoginRetry> gxTpr_Loginretries
		{
			get { return gxTv_Loginretries ?? (gxTv_Loginretries = new GXBaseCollection<SdtSessionSDT_LoginRetry>( context, "SessionSDT_LoginRetry", "jalnora.security")); }
			set { gxTv_Loginretries = value; }
		}
		private GXBaseCollection<SdtSessionSDT_LoginRetry> gxTv_Loginretries ;

		[XmlIgnore]
		public GXBaseCollection<SdtSessionRoleSDT> gxTpr_Roles
		{
			// Created on first read like gxTpr_Loginretries, so a session with no roles reports an
			// empty collection rather than null.
			get { return gxTv_Roles ?? (gxTv_Roles = new GXBaseCollection<SdtSessionRoleSDT>( context, "SessionRoleSDT", "jalnora.security")); }
			set { gxTv_Roles = value; }
		}
		private GXBaseCollection<SdtSessionRoleSDT> gxTv_Roles ;
	}
}
