/*
 * Holds one OAuth access grant: its code, the user, client application and permission it links,
 * its scope, access and refresh tokens, and when it was created, authorized and revoked. ToJSON
 * writes every member under its external name. The three nested records are built on first read,
 * using the context the instance was given. Construct it with a context when the nested records
 * are needed, since the parameterless constructor never assigns one.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtOAuthAccessGrantSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="OAuthAccessGrantSDT")]
	[XmlType(TypeName="OAuthAccessGrantSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtOAuthAccessGrantSDT : GxUserType
	{
		public SdtOAuthAccessGrantSDT( )
		{
		}

		public SdtOAuthAccessGrantSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is not consulted; the members are added in the same order as the
		/// declarations below.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Code", gxTpr_Code, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("Application", gxTpr_Application, false);
			AddObjectProperty("Permission", gxTpr_Permission, false);
			AddObjectProperty("Scope", gxTpr_Scope, false);
			AddObjectProperty("AccessToken", gxTpr_Accesstoken, false);
			AddObjectProperty("RefreshToken", gxTpr_Refreshtoken, false);
			AddObjectProperty("Created", gxTpr_Created, false);
			AddObjectProperty("Authorized", gxTpr_Authorized, false);
			AddObjectProperty("Revoked", gxTpr_Revoked, false);
		}

		[XmlElement(ElementName="Code")]
		public string gxTpr_Code { get; set; } = "";

		[XmlElement(ElementName="User")]
		public SdtUserSDT gxTpr_User
		{
			// A null set here is replaced by a new empty record on the next read, so readers never
			// see null.
			get { return gxTv_User ?? (gxTv_User = new SdtUserSDT( context)); }
			set { gxTv_User = value; }
		}
		private SdtUserSDT gxTv_User ;

		[XmlElement(ElementName="Application")]
		public SdtClientApplicationSDT gxTpr_Application
		{
			get { return gxTv_Application ?? (gxTv_Application = new SdtClientApplicationSDT( context)); }
			set { gxTv_Application = value; }
		}
		private SdtClientApplicationSDT gxTv_Application ;

		[XmlElement(ElementName="Permission")]
		public SdtApplicationPermissionSDT gxTpr_Permission
		{
			get { return gxTv_Permission ?? (gxTv_Permission = new SdtApplicationPermissionSDT( context)); }
			set { gxTv_Permission = value; }
		}
		private SdtApplicationPermissionSDT gxTv_Permission ;

		[XmlElement(ElementName="Scope")]
		public string gxTpr_Scope { get; set; } = "";

		[XmlElement(ElementName="AccessToken")]
		public string gxTpr_Accesstoken { get; set; } = "";

		[XmlElement(ElementName="RefreshToken")]
		public string gxTpr_Refreshtoken { get; set; } = "";

		/// <summary>
		/// The three dates start at DateTime.MinValue rather than the current time, and keep that
		/// value until a caller sets them.
		/// </summary>
		[XmlElement(ElementName="Created")]
		public DateTime gxTpr_Created { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Authorized")]
		public DateTime gxTpr_Authorized { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Revoked")]
		public DateTime gxTpr_Revoked { get; set; } = DateTime.MinValue;
	}
}
