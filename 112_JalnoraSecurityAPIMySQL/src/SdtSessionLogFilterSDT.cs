/*
 * Holds a set of session log filter fields as plain settable properties and renders them as JSON
 * or XML. Most time-based fields come in From and To pairs: for the date, last access, login date,
 * end and token expiry. Start and Limit come at the end. ToJSON writes all twenty-nine members in
 * declaration order and ignores includeState. There are no nested lists, so the XML and JSON forms
 * carry the same fields.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtSessionLogFilterSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="SessionLogFilterSDT")]
	[XmlType(TypeName="SessionLogFilterSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtSessionLogFilterSDT : GxUserType
	{
		public SdtSessionLogFilterSDT( )
		{
		}

		public SdtSessionLogFilterSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Token", gxTpr_Token, false);
			AddObjectProperty("UserGUID", gxTpr_Userguid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("DateFrom", gxTpr_Datefrom, false);
			AddObjectProperty("DateTo", gxTpr_Dateto, false);
			AddObjectProperty("Status", gxTpr_Status, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("InitialURL", gxTpr_Initialurl, false);
			AddObjectProperty("InitialIPAddress", gxTpr_Initialipaddress, false);
			AddObjectProperty("InitialDeviceId", gxTpr_Initialdeviceid, false);
			AddObjectProperty("BrowserId", gxTpr_Browserid, false);
			AddObjectProperty("LastAccessFrom", gxTpr_Lastaccessfrom, false);
			AddObjectProperty("LastAccessTo", gxTpr_Lastaccessto, false);
			AddObjectProperty("LastURL", gxTpr_Lasturl, false);
			AddObjectProperty("LoginDateFrom", gxTpr_Logindatefrom, false);
			AddObjectProperty("LoginDateTo", gxTpr_Logindateto, false);
			AddObjectProperty("LoginRetryCount", gxTpr_Loginretrycount, false);
			AddObjectProperty("Anonymous", gxTpr_Anonymous, false);
			AddObjectProperty("ExternalToken", gxTpr_Externaltoken, false);
			AddObjectProperty("EndedFrom", gxTpr_Endedfrom, false);
			AddObjectProperty("EndedTo", gxTpr_Endedto, false);
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("ApplicationData", gxTpr_Applicationdata, false);
			AddObjectProperty("TokenExpiresFrom", gxTpr_Tokenexpiresfrom, false);
			AddObjectProperty("TokenExpiresTo", gxTpr_Tokenexpiresto, false);
			AddObjectProperty("RefreshToken", gxTpr_Refreshtoken, false);
			AddObjectProperty("LoadLoginRetries", gxTpr_Loadloginretries, false);
			AddObjectProperty("Start", gxTpr_Start, false);
			AddObjectProperty("Limit", gxTpr_Limit, false);
		}

		[XmlElement(ElementName="Token")]
		public string gxTpr_Token { get; set; } = "";

		[XmlElement(ElementName="UserGUID")]
		public string gxTpr_Userguid { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// Every date starts at DateTime.MinValue, so an unset From or To bound holds that value
		/// rather than null.
		/// </summary>
		[XmlElement(ElementName="DateFrom")]
		public DateTime gxTpr_Datefrom { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="DateTo")]
		public DateTime gxTpr_Dateto { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Status")]
		public string gxTpr_Status { get; set; } = "";

		/// <summary>
		/// Type is a short, so it has to be given as a number, while Status beside it is free text.
		/// </summary>
		[XmlElement(ElementName="Type")]
		public short gxTpr_Type { get; set; }

		[XmlElement(ElementName="InitialURL")]
		public string gxTpr_Initialurl { get; set; } = "";

		[XmlElement(ElementName="InitialIPAddress")]
		public string gxTpr_Initialipaddress { get; set; } = "";

		[XmlElement(ElementName="InitialDeviceId")]
		public string gxTpr_Initialdeviceid { get; set; } = "";

		/// <summary>
		/// BrowserId is a short, the same type as BrowserId in SdtSessionLogSDT.
		/// </summary>
		[XmlElement(ElementName="BrowserId")]
		public short gxTpr_Browserid { get; set; }

		[XmlElement(ElementName="LastAccessFrom")]
		public DateTime gxTpr_Lastaccessfrom { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="LastAccessTo")]
		public DateTime gxTpr_Lastaccessto { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="LastURL")]
		public string gxTpr_Lasturl { get; set; } = "";

		[XmlElement(ElementName="LoginDateFrom")]
		public DateTime gxTpr_Logindatefrom { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="LoginDateTo")]
		public DateTime gxTpr_Logindateto { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="LoginRetryCount")]
		public int gxTpr_Loginretrycount { get; set; }

		/// <summary>
		/// Anonymous is a string here, whereas SdtSessionLogSDT has a bool IsAnonymous; this class
		/// does not convert between the two.
		/// </summary>
		[XmlElement(ElementName="Anonymous")]
		public string gxTpr_Anonymous { get; set; } = "";

		[XmlElement(ElementName="ExternalToken")]
		public string gxTpr_Externaltoken { get; set; } = "";

		[XmlElement(ElementName="EndedFrom")]
		public DateTime gxTpr_Endedfrom { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="EndedTo")]
		public DateTime gxTpr_Endedto { get; set; } = DateTime.MinValue;

		/// <summary>
		/// ApplicationId is a long, the same type as ApplicationId in SdtSessionLogSDT.
		/// </summary>
		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		[XmlElement(ElementName="ApplicationData")]
		public string gxTpr_Applicationdata { get; set; } = "";

		[XmlElement(ElementName="TokenExpiresFrom")]
		public DateTime gxTpr_Tokenexpiresfrom { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="TokenExpiresTo")]
		public DateTime gxTpr_Tokenexpiresto { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RefreshToken")]
		public string gxTpr_Refreshtoken { get; set; } = "";

		/// <summary>
		/// LoadLoginRetries is the only bool among the filter fields, and it is false unless set.
		/// </summary>
		[XmlElement(ElementName="LoadLoginRetries")]
		public bool gxTpr_Loadloginretries { get; set; }

		/// <summary>
		/// Start and Limit are ints, and both are zero until a caller sets them.
		/// </summary>
		[XmlElement(ElementName="Start")]
		public int gxTpr_Start { get; set; }

		[XmlElement(ElementName="Limit")]
		public int gxTpr_Limit { get; set; }
	}
}
