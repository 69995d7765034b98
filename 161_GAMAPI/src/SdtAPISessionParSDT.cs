/*
 * Holds the parameters of an API session as a plain serializable structure: a type code, several
 * tokens, an application id, a user, login flags, scope and shared data. No business component
 * sits behind it, so nothing here loads or saves it. Callers fill the properties, and ToJSON or
 * XmlSerializer writes them under the names in the attributes. The one nested object, User, is
 * created on demand with the instance's context.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The APISessionParSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="APISessionParSDT")]
	[XmlType(TypeName="APISessionParSDT", Namespace="GAM")]
	[Serializable]
	public class SdtAPISessionParSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor; it stores no context and does
		/// not run initialize.
		/// </summary>
		public SdtAPISessionParSDT( )
		{
		}

		/// <summary>
		/// The context is stored first because the User getter passes it to every SdtUserSDT it
		/// creates.
		/// </summary>
		public SdtAPISessionParSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Each property is written under the same name as its XML element. Reading gxTpr_User here
		/// creates an empty user if none was set, so the JSON always holds a User object rather
		/// than a null.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("OauthToken", gxTpr_Oauthtoken, false);
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("RememberUser", gxTpr_Rememberuser, false);
			AddObjectProperty("ExternalToken", gxTpr_Externaltoken, false);
			AddObjectProperty("AccessToken", gxTpr_Accesstoken, false);
			AddObjectProperty("RefreshToken", gxTpr_Refreshtoken, false);
			AddObjectProperty("OldAccessToken", gxTpr_Oldaccesstoken, false);
			AddObjectProperty("SharedData", gxTpr_Shareddata, false);
			AddObjectProperty("AuthenticationTypeName", gxTpr_Authenticationtypename, false);
			AddObjectProperty("LoginOauthOneStep", gxTpr_Loginoauthonestep, false);
			AddObjectProperty("LoginOauth20", gxTpr_Loginoauth20, false);
			AddObjectProperty("Scope", gxTpr_Scope, false);
			AddObjectProperty("ParentToken", gxTpr_Parenttoken, false);
			AddObjectProperty("NotForseReloadSession", gxTpr_Notforsereloadsession, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
			}
		}

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public short gxTpr_Type { get; set; }

		[XmlElement(ElementName="OauthToken")]
		public string gxTpr_Oauthtoken { get; set; } = "";

		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		/// <summary>
		/// The getter creates an SdtUserSDT on the first read, and again after null is assigned, so
		/// it never returns null and callers can set user fields without a check. The setter
		/// replaces the whole object.
		/// </summary>
		[XmlElement(ElementName="User")]
		public SdtUserSDT gxTpr_User
		{
			get {
				if ( gxTv_User == null )
				{
					gxTv_User = new SdtUserSDT( context);
				}
				return gxTv_User ;
			}
			set {
				gxTv_User = value;
			}
		}
		private SdtUserSDT gxTv_User ;

		[XmlElement(ElementName="RememberUser")]
		public string gxTpr_Rememberuser { get; set; } = "";

		[XmlElement(ElementName="ExternalToken")]
		public string gxTpr_Externaltoken { get; set; } = "";

		[XmlElement(ElementName="AccessToken")]
		public string gxTpr_Accesstoken { get; set; } = "";

		[XmlElement(ElementName="RefreshToken")]
		public string gxTpr_Refreshtoken { get; set; } = "";

		[XmlElement(ElementName="OldAccessToken")]
		public string gxTpr_Oldaccesstoken { get; set; } = "";

		[XmlElement(ElementName="SharedData")]
		public string gxTpr_Shareddata { get; set; } = "";

		[XmlElement(ElementName="AuthenticationTypeName")]
		public string gxTpr_Authenticationtypename { get; set; } = "";

		[XmlElement(ElementName="LoginOauthOneStep")]
		public bool gxTpr_Loginoauthonestep { get; set; }

		[XmlElement(ElementName="LoginOauth20")]
		public bool gxTpr_Loginoauth20 { get; set; }

		[XmlElement(ElementName="Scope")]
		public string gxTpr_Scope { get; set; } = "";

		[XmlElement(ElementName="ParentToken")]
		public string gxTpr_Parenttoken { get; set; } = "";

		[XmlElement(ElementName="NotForseReloadSession")]
		public bool gxTpr_Notforsereloadsession { get; set; }

		/// <summary>
		/// This is empty because this structure binds no business component. The call from the
		/// constructor does nothing beyond keeping the same construction sequence as the
		/// transaction-backed structures.
		/// </summary>
		public void initialize( )
		{
		}
	}
}
