/*
 * Holds one OAuth access token with its scope and refresh token, the owning user's GUID, name,
 * login, first and last name, the client id of the application, and its created, revoked and
 * expiry dates. Every member is a plain value with an empty or DateTime.MinValue default, so a
 * fresh instance holds no nulls. ToJSON writes them all under their external names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtOAuthAccessTokenSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="OAuthAccessTokenSDT")]
	[XmlType(TypeName="OAuthAccessTokenSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtOAuthAccessTokenSDT : GxUserType
	{
		public SdtOAuthAccessTokenSDT( )
		{
		}

		/// <summary>
		/// Stores the context and the calling assembly for the base class; the parameterless
		/// constructor sets neither.
		/// </summary>
		public SdtOAuthAccessTokenSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the user is described here by flat fields instead of a nested
		/// record as in the grant.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Token", gxTpr_Token, false);
			AddObjectProperty("Scope", gxTpr_Scope, false);
			AddObjectProperty("UserGUID", gxTpr_Userguid, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserLogin", gxTpr_Userlogin, false);
			AddObjectProperty("UserFirstName", gxTpr_Userfirstname, false);
			AddObjectProperty("UserLastName", gxTpr_Userlastname, false);
			AddObjectProperty("ApplicationClientId", gxTpr_Applicationclientid, false);
			AddObjectProperty("Created", gxTpr_Created, false);
			AddObjectProperty("Revoked", gxTpr_Revoked, false);
			AddObjectProperty("Expires", gxTpr_Expires, false);
			AddObjectProperty("RefreshToken", gxTpr_Refreshtoken, false);
		}

		[XmlElement(ElementName="Token")]
		public string gxTpr_Token { get; set; } = "";

		[XmlElement(ElementName="Scope")]
		public string gxTpr_Scope { get; set; } = "";

		[XmlElement(ElementName="UserGUID")]
		public string gxTpr_Userguid { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserLogin")]
		public string gxTpr_Userlogin { get; set; } = "";

		[XmlElement(ElementName="UserFirstName")]
		public string gxTpr_Userfirstname { get; set; } = "";

		[XmlElement(ElementName="UserLastName")]
		public string gxTpr_Userlastname { get; set; } = "";

		[XmlElement(ElementName="ApplicationClientId")]
		public string gxTpr_Applicationclientid { get; set; } = "";

		[XmlElement(ElementName="Created")]
		public DateTime gxTpr_Created { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Revoked")]
		public DateTime gxTpr_Revoked { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Expires also starts at DateTime.MinValue, so a token whose expiry was never set carries
		/// the earliest possible date.
		/// </summary>
		[XmlElement(ElementName="Expires")]
		public DateTime gxTpr_Expires { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RefreshToken")]
		public string gxTpr_Refreshtoken { get; set; } = "";
	}
}
