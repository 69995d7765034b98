/*
 * Holds the LDAP server's name and port, reached through SdtAuthenticationLDAPSDT.gxTpr_Server.
 * ToJSON writes both fields and ignores includeState.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AuthenticationLDAPSDT_Server structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationLDAPSDT_Server")]
	[XmlType(TypeName="AuthenticationLDAPSDT_Server", Namespace="GAM")]
	[Serializable]
	public class SdtAuthenticationLDAPSDT_Server : GxUserType
	{
		public SdtAuthenticationLDAPSDT_Server( )
		{
		}

		public SdtAuthenticationLDAPSDT_Server( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Port", gxTpr_Port, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// Port defaults to 0. This class enforces no range, so any int is accepted.
		/// </summary>
		[XmlElement(ElementName="Port")]
		public int gxTpr_Port { get; set; }

		public void initialize( )
		{
		}
	}
}
