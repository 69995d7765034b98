/*
 * Holds one OAuth authorization request: its id, the requesting application's id, scope, redirect
 * URI, response type, an access token and permission code, and its created, authorized and revoked
 * dates. All members are flat strings or dates with empty or DateTime.MinValue defaults. ToJSON
 * writes each of them under its external name.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtOAuthAutorizartionRequestSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="OAuthAutorizartionRequestSDT")]
	[XmlType(TypeName="OAuthAutorizartionRequestSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtOAuthAutorizartionRequestSDT : GxUserType
	{
		public SdtOAuthAutorizartionRequestSDT( )
		{
		}

		public SdtOAuthAutorizartionRequestSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the properties go out in declaration order.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("Scope", gxTpr_Scope, false);
			AddObjectProperty("RedirectURI", gxTpr_Redirecturi, false);
			AddObjectProperty("ResponseType", gxTpr_Responsetype, false);
			AddObjectProperty("AccessToken", gxTpr_Accesstoken, false);
			AddObjectProperty("PermissionCode", gxTpr_Permissioncode, false);
			AddObjectProperty("Created", gxTpr_Created, false);
			AddObjectProperty("Authorized", gxTpr_Authorized, false);
			AddObjectProperty("Revoked", gxTpr_Revoked, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		/// <summary>
		/// ApplicationId is a string here, while the permission record keeps its application id as
		/// a long.
		/// </summary>
		[XmlElement(ElementName="ApplicationId")]
		public string gxTpr_Applicationid { get; set; } = "";

		[XmlElement(ElementName="Scope")]
		public string gxTpr_Scope { get; set; } = "";

		[XmlElement(ElementName="RedirectURI")]
		public string gxTpr_Redirecturi { get; set; } = "";

		[XmlElement(ElementName="ResponseType")]
		public string gxTpr_Responsetype { get; set; } = "";

		[XmlElement(ElementName="AccessToken")]
		public string gxTpr_Accesstoken { get; set; } = "";

		[XmlElement(ElementName="PermissionCode")]
		public string gxTpr_Permissioncode { get; set; } = "";

		/// <summary>
		/// The three dates start at DateTime.MinValue until a caller sets them.
		/// </summary>
		[XmlElement(ElementName="Created")]
		public DateTime gxTpr_Created { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Authorized")]
		public DateTime gxTpr_Authorized { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Revoked")]
		public DateTime gxTpr_Revoked { get; set; } = DateTime.MinValue;
	}
}
