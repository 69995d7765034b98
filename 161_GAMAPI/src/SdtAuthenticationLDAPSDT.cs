/*
 * Groups LDAP authentication settings into three nested structures: server, user and role. Each
 * part is created lazily on the first read of its property, using this object's context. A getter
 * therefore never returns null, because a null backing field, even one set explicitly, is replaced
 * by a new instance on the next read. ToJSON hands the nested objects themselves to
 * AddObjectProperty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AuthenticationLDAPSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationLDAPSDT")]
	[XmlType(TypeName="AuthenticationLDAPSDT", Namespace="GAM")]
	[Serializable]
	public class SdtAuthenticationLDAPSDT : GxUserType
	{
		public SdtAuthenticationLDAPSDT( )
		{
		}

		/// <summary>
		/// Context must be set before any lazy getter runs, because each getter passes it to the
		/// nested constructor.
		/// </summary>
		public SdtAuthenticationLDAPSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			// Reading gxTpr_Server here creates an empty Server part if none exists, so
			// serializing always includes all three parts.
			AddObjectProperty("Server", gxTpr_Server, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("Role", gxTpr_Role, false);
		}

		[XmlElement(ElementName="Server")]
		public SdtAuthenticationLDAPSDT_Server gxTpr_Server
		{
			get {
				if ( gxTv_Server == null )
				{
					gxTv_Server = new SdtAuthenticationLDAPSDT_Server( context);
				}
				return gxTv_Server ;
			}
			set {
				// The setter stores the caller's instance without copying it, so later changes
				// through either reference are seen by both.
				gxTv_Server = value;
			}
		}
		private SdtAuthenticationLDAPSDT_Server gxTv_Server ;

		[XmlElement(ElementName="User")]
		public SdtAuthenticationLDAPSDT_User gxTpr_User
		{
			get {
				if ( gxTv_User == null )
				{
					gxTv_User = new SdtAuthenticationLDAPSDT_User( context);
				}
				return gxTv_User ;
			}
			set {
				gxTv_User = value;
			}
		}
		private SdtAuthenticationLDAPSDT_User gxTv_User ;

		[XmlElement(ElementName="Role")]
		public SdtAuthenticationLDAPSDT_Role gxTpr_Role
		{
			get {
				if ( gxTv_Role == null )
				{
					gxTv_Role = new SdtAuthenticationLDAPSDT_Role( context);
				}
				return gxTv_Role ;
			}
			set {
				gxTv_Role = value;
			}
		}
		private SdtAuthenticationLDAPSDT_Role gxTv_Role ;

		public void initialize( )
		{
		}
	}
}
