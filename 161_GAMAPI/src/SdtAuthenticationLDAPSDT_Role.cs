/*
 * Holds the role part of the LDAP settings as three strings: path, user and password, each
 * defaulting to empty. It has no behaviour beyond serialization, and ToJSON writes all three,
 * Password included, whatever includeState says.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AuthenticationLDAPSDT_Role structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationLDAPSDT_Role")]
	[XmlType(TypeName="AuthenticationLDAPSDT_Role", Namespace="GAM")]
	[Serializable]
	public class SdtAuthenticationLDAPSDT_Role : GxUserType
	{
		public SdtAuthenticationLDAPSDT_Role( )
		{
		}

		public SdtAuthenticationLDAPSDT_Role( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Path", gxTpr_Path, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("Password", gxTpr_Password, false);
		}

		[XmlElement(ElementName="Path")]
		public string gxTpr_Path { get; set; } = "";

		[XmlElement(ElementName="User")]
		public string gxTpr_User { get; set; } = "";

		/// <summary>
		/// The password is kept exactly as assigned, and nothing in this class transforms it.
		/// </summary>
		[XmlElement(ElementName="Password")]
		public string gxTpr_Password { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
