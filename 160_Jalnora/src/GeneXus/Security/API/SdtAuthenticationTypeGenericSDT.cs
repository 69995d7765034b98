/*
 * A logout-related data type with three string values, written as XML or as JSON through ToJSON.
 * All three values start empty, not null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>An authentication type as the logout needs it: its type and, for SAML 2.0, the logout URL and endpoint.</summary>
	[XmlRoot(ElementName="AuthenticationTypeGenericSDT")]
	[XmlType(TypeName="AuthenticationTypeGenericSDT", Namespace="genexus.security")]
	[Serializable]
	public class SdtAuthenticationTypeGenericSDT : GxUserType
	{
		public SdtAuthenticationTypeGenericSDT( )
		{
		}

		public SdtAuthenticationTypeGenericSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes Type, LogoutURL and LogoutEndpoint in that order; includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("LogoutURL", gxTpr_Logouturl, false);
			AddObjectProperty("LogoutEndpoint", gxTpr_Logoutendpoint, false);
		}

		/// <summary>
		/// A plain string; nothing here checks it against a list of known types.
		/// </summary>
		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="LogoutURL")]
		public string gxTpr_Logouturl { get; set; } = "";

		[XmlElement(ElementName="LogoutEndpoint")]
		public string gxTpr_Logoutendpoint { get; set; } = "";
	}
}
