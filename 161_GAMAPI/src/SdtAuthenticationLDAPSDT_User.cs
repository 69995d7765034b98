/*
 * Holds the user part of the LDAP settings as five strings: path, id, first name, last name and
 * email, all defaulting to empty. ToJSON writes them in that order and ignores includeState.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AuthenticationLDAPSDT_User structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationLDAPSDT_User")]
	[XmlType(TypeName="AuthenticationLDAPSDT_User", Namespace="GAM")]
	[Serializable]
	public class SdtAuthenticationLDAPSDT_User : GxUserType
	{
		public SdtAuthenticationLDAPSDT_User( )
		{
		}

		public SdtAuthenticationLDAPSDT_User( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Path", gxTpr_Path, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("FirstName", gxTpr_Firstname, false);
			AddObjectProperty("LastName", gxTpr_Lastname, false);
			AddObjectProperty("EMail", gxTpr_Email, false);
		}

		[XmlElement(ElementName="Path")]
		public string gxTpr_Path { get; set; } = "";

		/// <summary>
		/// Id is text here, unlike the numeric ids in the other structures, and it goes into JSON
		/// as a string.
		/// </summary>
		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="FirstName")]
		public string gxTpr_Firstname { get; set; } = "";

		[XmlElement(ElementName="LastName")]
		public string gxTpr_Lastname { get; set; } = "";

		/// <summary>
		/// The JSON and XML name is "EMail", with a capital M, even though the property is
		/// gxTpr_Email.
		/// </summary>
		[XmlElement(ElementName="EMail")]
		public string gxTpr_Email { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
