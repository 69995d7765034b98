/*
 * Carries one LDAP authentication type: name, function id, enable flag, description, impersonate
 * value, the nested LDAP settings, audit stamps and a descriptions list. Strings start empty and
 * dates start at DateTime.MinValue, so a new instance serializes without nulls. The LDAP object
 * and the list are created lazily with the context given to the constructor. ToJSON is the only
 * member that writes the list, which XmlSerializer ignores.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAuthenticationTypeLDAPSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AuthenticationTypeLDAPSDT")]
	[XmlType(TypeName="AuthenticationTypeLDAPSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAuthenticationTypeLDAPSDT : GxUserType
	{
		public SdtAuthenticationTypeLDAPSDT( )
		{
		}

		/// <summary>
		/// Stores the context that the lazy getters pass on to the LDAP settings and the
		/// description list.
		/// </summary>
		public SdtAuthenticationTypeLDAPSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes eleven members in a fixed order, each with false as the third argument, and does
		/// not consult includeState.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("FunctionId", gxTpr_Functionid, false);
			AddObjectProperty("IsEnable", gxTpr_Isenable, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Impersonate", gxTpr_Impersonate, false);
			AddObjectProperty("LDAP", gxTpr_Ldap, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="FunctionId")]
		public string gxTpr_Functionid { get; set; } = "";

		[XmlElement(ElementName="IsEnable")]
		public bool gxTpr_Isenable { get; set; }

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Impersonate")]
		public string gxTpr_Impersonate { get; set; } = "";

		[XmlElement(ElementName="LDAP")]
		public SdtAuthenticationLDAPSDT gxTpr_Ldap
		{
			// Never returns null: an unset or null field is replaced by a new empty object on
			// read, so serializing an empty record still adds an LDAP entry.
			get { return gxTv_Ldap ?? (gxTv_Ldap = new SdtAuthenticationLDAPSDT( context)); }
			set { gxTv_Ldap = value; }
		}
		private SdtAuthenticationLDAPSDT gxTv_Ldap ;

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// Hidden from XmlSerializer, so XML round-trips lose the descriptions while ToJSON still
		/// writes them.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;
	}
}
