/*
 * Holds one grant of an application to a user within a repository: the grant code, user GUID,
 * application id, application permission GUID, session and refresh tokens, grant, revoked and
 * expiry dates, a status string, and who created and last updated it and when. It derives from
 * GxSilentTrnSdt like the other repository records. Unlike the repository connection, its
 * constructor attaches no business component, and it defines no Load method or key list. ToJSON
 * writes every member under its external name.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtOauthGrantUserApp_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="OauthGrantUserApp")]
	[XmlType(TypeName="OauthGrantUserApp", Namespace="jalnora.security")]
	[Serializable]
	public class SdtOauthGrantUserApp : GxSilentTrnSdt
	{
		public SdtOauthGrantUserApp( )
		{
		}

		public SdtOauthGrantUserApp( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the names in the output match the XML element names below.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("OGUserAppCode", gxTpr_Oguserappcode, false);
			AddObjectProperty("UserGUID", gxTpr_Userguid, false);
			AddObjectProperty("AppId", gxTpr_Appid, false);
			AddObjectProperty("AppPrmGUID", gxTpr_Appprmguid, false);
			AddObjectProperty("OGUserAppSesToken", gxTpr_Oguserappsestoken, false);
			AddObjectProperty("OGUserAppRefreshToken", gxTpr_Oguserapprefreshtoken, false);
			AddObjectProperty("OGUserAppGrantDate", gxTpr_Oguserappgrantdate, false);
			AddObjectProperty("OGUserAppRevokedDate", gxTpr_Oguserapprevokeddate, false);
			AddObjectProperty("OGUserAppExpire", gxTpr_Oguserappexpire, false);
			AddObjectProperty("OGUserAppStatus", gxTpr_Oguserappstatus, false);
			AddObjectProperty("OGUserAppCreDate", gxTpr_Oguserappcredate, false);
			AddObjectProperty("OGUserAppCreUser", gxTpr_Oguserappcreuser, false);
			AddObjectProperty("OGUserAppUpdDate", gxTpr_Oguserappupddate, false);
			AddObjectProperty("OGUserAppUpdUser", gxTpr_Oguserappupduser, false);
		}

		/// <summary>
		/// RepId is an int and AppId a wider long; both default to 0, unlike the string keys of the
		/// token records.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="OGUserAppCode")]
		public string gxTpr_Oguserappcode { get; set; } = "";

		[XmlElement(ElementName="UserGUID")]
		public string gxTpr_Userguid { get; set; } = "";

		[XmlElement(ElementName="AppId")]
		public long gxTpr_Appid { get; set; }

		[XmlElement(ElementName="AppPrmGUID")]
		public string gxTpr_Appprmguid { get; set; } = "";

		[XmlElement(ElementName="OGUserAppSesToken")]
		public string gxTpr_Oguserappsestoken { get; set; } = "";

		[XmlElement(ElementName="OGUserAppRefreshToken")]
		public string gxTpr_Oguserapprefreshtoken { get; set; } = "";

		[XmlElement(ElementName="OGUserAppGrantDate")]
		public DateTime gxTpr_Oguserappgrantdate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="OGUserAppRevokedDate")]
		public DateTime gxTpr_Oguserapprevokeddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="OGUserAppExpire")]
		public DateTime gxTpr_Oguserappexpire { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Status is free text; nothing here restricts its values.
		/// </summary>
		[XmlElement(ElementName="OGUserAppStatus")]
		public string gxTpr_Oguserappstatus { get; set; } = "";

		/// <summary>
		/// The audit dates start at DateTime.MinValue and the audit user names at an empty string
		/// until a caller sets them.
		/// </summary>
		[XmlElement(ElementName="OGUserAppCreDate")]
		public DateTime gxTpr_Oguserappcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="OGUserAppCreUser")]
		public string gxTpr_Oguserappcreuser { get; set; } = "";

		[XmlElement(ElementName="OGUserAppUpdDate")]
		public DateTime gxTpr_Oguserappupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="OGUserAppUpdUser")]
		public string gxTpr_Oguserappupduser { get; set; } = "";
	}
}
