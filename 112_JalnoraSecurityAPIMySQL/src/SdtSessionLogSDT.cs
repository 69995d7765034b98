/*
 * Holds one session log entry as plain settable properties, with a nested user record and a list
 * of login retries, and renders it as JSON or XML. ToJSON writes all twenty-six members in
 * declaration order and ignores includeState. The user record and the retry list are both created
 * on first read with this record's context, so neither getter returns null. User has an XmlElement
 * attribute and so appears in XML as well as in JSON, while LoginRetries is XmlIgnore and appears
 * only in JSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtSessionLogSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="SessionLogSDT")]
	[XmlType(TypeName="SessionLogSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtSessionLogSDT : GxUserType
	{
		public SdtSessionLogSDT( )
		{
		}

		public SdtSessionLogSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Token", gxTpr_Token, false);
			// Reading User here creates an empty SdtUserSDT if none was set, so a user object is
			// always written.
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
			AddObjectProperty("LoginDate", gxTpr_Logindate, false);
			AddObjectProperty("AuthenticatedLogin", gxTpr_Authenticatedlogin, false);
			AddObjectProperty("LoginRetryCount", gxTpr_Loginretrycount, false);
			AddObjectProperty("IsAnonymous", gxTpr_Isanonymous, false);
			AddObjectProperty("Timeout", gxTpr_Timeout, false);
			AddObjectProperty("ExternalToken", gxTpr_Externaltoken, false);
			AddObjectProperty("Ended", gxTpr_Ended, false);
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("ApplicationData", gxTpr_Applicationdata, false);
			AddObjectProperty("TokenExpires", gxTpr_Tokenexpires, false);
			AddObjectProperty("RefreshToken", gxTpr_Refreshtoken, false);
			AddObjectProperty("TokenMaximumRenovations", gxTpr_Tokenmaximumrenovations, false);
			AddObjectProperty("Scope", gxTpr_Scope, false);
			AddObjectProperty("LoginRetries", gxTpr_Loginretries, false);
		}

		[XmlElement(ElementName="Token")]
		public string gxTpr_Token { get; set; } = "";

		[XmlElement(ElementName="User")]
		public SdtUserSDT gxTpr_User
		{
			// The new SdtUserSDT gets this record's context through its context constructor.
			// Assigning null clears the field, and the next read makes a new one.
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

		/// <summary>
		/// BrowserId and OperatingSystemId are shorts, so each holds at most 32767.
		/// </summary>
		[XmlElement(ElementName="BrowserId")]
		public short gxTpr_Browserid { get; set; }

		[XmlElement(ElementName="OperatingSystemId")]
		public short gxTpr_Operatingsystemid { get; set; }

		[XmlElement(ElementName="LastAccess")]
		public DateTime gxTpr_Lastaccess { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="LastURL")]
		public string gxTpr_Lasturl { get; set; } = "";

		[XmlElement(ElementName="LoginDate")]
		public DateTime gxTpr_Logindate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AuthenticatedLogin")]
		public string gxTpr_Authenticatedlogin { get; set; } = "";

		/// <summary>
		/// LoginRetryCount is set separately from the LoginRetries list; this class does not keep
		/// the count equal to the list's length.
		/// </summary>
		[XmlElement(ElementName="LoginRetryCount")]
		public int gxTpr_Loginretrycount { get; set; }

		/// <summary>
		/// IsAnonymous is a bool here, while the filter record uses a string Anonymous.
		/// </summary>
		[XmlElement(ElementName="IsAnonymous")]
		public bool gxTpr_Isanonymous { get; set; }

		/// <summary>
		/// Timeout and TokenMaximumRenovations are shorts, so each holds at most 32767.
		/// </summary>
		[XmlElement(ElementName="Timeout")]
		public short gxTpr_Timeout { get; set; }

		[XmlElement(ElementName="ExternalToken")]
		public string gxTpr_Externaltoken { get; set; } = "";

		[XmlElement(ElementName="Ended")]
		public DateTime gxTpr_Ended { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		[XmlElement(ElementName="ApplicationData")]
		public string gxTpr_Applicationdata { get; set; } = "";

		[XmlElement(ElementName="TokenExpires")]
		public DateTime gxTpr_Tokenexpires { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RefreshToken")]
		public string gxTpr_Refreshtoken { get; set; } = "";

		[XmlElement(ElementName="TokenMaximumRenovations")]
		public short gxTpr_Tokenmaximumrenovations { get; set; }

		[XmlElement(ElementName="Scope")]
		public string gxTpr_Scope { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtSessionLogLoginRetrySDT> gxTpr_Loginretries
		{
			// Created empty on first read, with the SessionLogLoginRetrySDT type name and
			// namespace passed to the collection; XmlIgnore keeps the list out of XML.
			get { return gxTv_Loginretries ?? (gxTv_Loginretries = new GXBaseCollection<SdtSessionLogLoginRetrySDT>( context, "SessionLogLoginRetrySDT", "jalnora.security")); }
			set { gxTv_Loginretries = value; }
		}
		private GXBaseCollection<SdtSessionLogLoginRetrySDT> gxTv_Loginretries ;
	}
}
