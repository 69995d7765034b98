/*
 * Holds one login's state as thirteen flat properties. These are the namespace, the authentication
 * type and its impersonation, the session type, the application id, the user's name, GUID and
 * external id, a remember-user value, a from URL, an external server and token, and a NeedUserName
 * flag. XML and JSON use the same element names, and ToJSON writes every property in declaration
 * order.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2Udb
{
	/// <summary>The login state kept in the web session under "GAMLogin"; every field is kept so that
	/// a read and write back through gamwebsessionloginapi loses none of them.</summary>
	[XmlRoot(ElementName="WebSessionLoginSDT")]
	[XmlType(TypeName="WebSessionLoginSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtWebSessionLoginSDT : GxUserType
	{
		public SdtWebSessionLoginSDT( )
		{
		}

		public SdtWebSessionLoginSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored, so every property is written even while it still holds its
		/// default.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("NeedUserName", gxTpr_Needusername, false);
			AddObjectProperty("NameSpace", gxTpr_Namespace, false);
			AddObjectProperty("AuthenticationType", gxTpr_Authenticationtype, false);
			AddObjectProperty("AuthenticationImpersonate", gxTpr_Authenticationimpersonate, false);
			AddObjectProperty("SessionType", gxTpr_Sessiontype, false);
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserGUID", gxTpr_Userguid, false);
			AddObjectProperty("UserExternalId", gxTpr_Userexternalid, false);
			AddObjectProperty("RememberUser", gxTpr_Rememberuser, false);
			AddObjectProperty("FromURL", gxTpr_Fromurl, false);
			AddObjectProperty("ToExternalServer", gxTpr_Toexternalserver, false);
			AddObjectProperty("ExternalToken", gxTpr_Externaltoken, false);
		}

		/// <summary>
		/// Defaults to false, the same value a missing XML element leaves, so an absent flag and a
		/// cleared one look alike.
		/// </summary>
		[XmlElement(ElementName="NeedUserName")] public bool gxTpr_Needusername { get; set; }
		[XmlElement(ElementName="NameSpace")] public string gxTpr_Namespace { get; set; } = "";
		[XmlElement(ElementName="AuthenticationType")] public string gxTpr_Authenticationtype { get; set; } = "";
		[XmlElement(ElementName="AuthenticationImpersonate")] public string gxTpr_Authenticationimpersonate { get; set; } = "";
		[XmlElement(ElementName="SessionType")] public short gxTpr_Sessiontype { get; set; }
		/// <summary>
		/// Numeric, unlike the string GUID and external id fields, and 0 until set.
		/// </summary>
		[XmlElement(ElementName="ApplicationId")] public long gxTpr_Applicationid { get; set; }
		[XmlElement(ElementName="UserName")] public string gxTpr_Username { get; set; } = "";
		[XmlElement(ElementName="UserGUID")] public string gxTpr_Userguid { get; set; } = "";
		[XmlElement(ElementName="UserExternalId")] public string gxTpr_Userexternalid { get; set; } = "";
		/// <summary>
		/// A short rather than a bool, so it can carry more than two values; it is 0 when unset.
		/// </summary>
		[XmlElement(ElementName="RememberUser")] public short gxTpr_Rememberuser { get; set; }
		[XmlElement(ElementName="FromURL")] public string gxTpr_Fromurl { get; set; } = "";
		[XmlElement(ElementName="ToExternalServer")] public string gxTpr_Toexternalserver { get; set; } = "";
		/// <summary>
		/// Stored and serialized as plain text like every other string here, and ToJSON emits it
		/// with the rest.
		/// </summary>
		[XmlElement(ElementName="ExternalToken")] public string gxTpr_Externaltoken { get; set; } = "";
	}
}
