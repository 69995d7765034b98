/*
 * Holds one user account: identity and login data, personal and address details, a nested country
 * record, account flags, password rules, audit fields and a collection of attributes. Scalars
 * start as empty strings, false, zero or DateTime.MinValue, and setters store values without
 * checks. The country record and the attribute collection are created on first read from the
 * constructor's context. ToJSON reads both, so serialized output always includes them. The element
 * attributes give the XML mapping, except for the attribute collection, which XmlIgnore leaves out
 * of XML.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtUserSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="UserSDT")]
	[XmlType(TypeName="UserSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtUserSDT : GxUserType
	{
		/// <summary>
		/// Sets neither context nor constructorCallingAssembly, so a country record or attribute
		/// collection created later receives the context the base class holds.
		/// </summary>
		public SdtUserSDT( )
		{
		}

		/// <summary>
		/// The context kept here is the one passed to SdtCountrySDT and to the attribute collection
		/// when they are first read.
		/// </summary>
		public SdtUserSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Members are added in declaration order, which sets the key order of the JSON object.
		/// Reading gxTpr_Country and gxTpr_Attributes here creates them when unset, so the output
		/// holds an empty country object and an empty collection rather than leaving them out.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("NameSpace", gxTpr_Namespace, false);
			AddObjectProperty("AuthenticationTypeName", gxTpr_Authenticationtypename, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Login", gxTpr_Login, false);
			AddObjectProperty("EMail", gxTpr_Email, false);
			AddObjectProperty("Password", gxTpr_Password, false);
			AddObjectProperty("FirstName", gxTpr_Firstname, false);
			AddObjectProperty("LastName", gxTpr_Lastname, false);
			AddObjectProperty("ExternalId", gxTpr_Externalid, false);
			AddObjectProperty("Birthday", gxTpr_Birthday, false);
			AddObjectProperty("Gender", gxTpr_Gender, false);
			AddObjectProperty("URLImage", gxTpr_Urlimage, false);
			AddObjectProperty("URLProfile", gxTpr_Urlprofile, false);
			AddObjectProperty("Phone", gxTpr_Phone, false);
			AddObjectProperty("Address", gxTpr_Address, false);
			AddObjectProperty("Address2", gxTpr_Address2, false);
			AddObjectProperty("City", gxTpr_City, false);
			AddObjectProperty("State", gxTpr_State, false);
			AddObjectProperty("PostCode", gxTpr_Postcode, false);
			AddObjectProperty("Country", gxTpr_Country, false);
			AddObjectProperty("Language", gxTpr_Language, false);
			AddObjectProperty("TimeZone", gxTpr_Timezone, false);
			AddObjectProperty("DontReceiveInformation", gxTpr_Dontreceiveinformation, false);
			AddObjectProperty("IsBlocked", gxTpr_Isblocked, false);
			AddObjectProperty("LastBlockedDate", gxTpr_Lastblockeddate, false);
			AddObjectProperty("IsActive", gxTpr_Isactive, false);
			AddObjectProperty("ActivationDate", gxTpr_Activationdate, false);
			AddObjectProperty("CannotChangePassword", gxTpr_Cannotchangepassword, false);
			AddObjectProperty("MustChangePassword", gxTpr_Mustchangepassword, false);
			AddObjectProperty("PasswordNeverExpires", gxTpr_Passwordneverexpires, false);
			AddObjectProperty("DateLastChangePassword", gxTpr_Datelastchangepassword, false);
			AddObjectProperty("SecurityPolicyId", gxTpr_Securitypolicyid, false);
			AddObjectProperty("DefaultRoleId", gxTpr_Defaultroleid, false);
			AddObjectProperty("DateLastAuthentication", gxTpr_Datelastauthentication, false);
			AddObjectProperty("IsAutoRegisteredUser", gxTpr_Isautoregistereduser, false);
			AddObjectProperty("IsDeleted", gxTpr_Isdeleted, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("IsEnabledInRepository", gxTpr_Isenabledinrepository, false);
			AddObjectProperty("Attributes", gxTpr_Attributes, false);
		}

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace { get; set; } = "";

		[XmlElement(ElementName="AuthenticationTypeName")]
		public string gxTpr_Authenticationtypename { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Login")]
		public string gxTpr_Login { get; set; } = "";

		[XmlElement(ElementName="EMail")]
		public string gxTpr_Email { get; set; } = "";

		[XmlElement(ElementName="Password")]
		public string gxTpr_Password { get; set; } = "";

		[XmlElement(ElementName="FirstName")]
		public string gxTpr_Firstname { get; set; } = "";

		[XmlElement(ElementName="LastName")]
		public string gxTpr_Lastname { get; set; } = "";

		[XmlElement(ElementName="ExternalId")]
		public string gxTpr_Externalid { get; set; } = "";

		/// <summary>
		/// Unset dates such as this one stay at DateTime.MinValue, so that is the value to compare
		/// against when checking whether a date was filled in.
		/// </summary>
		[XmlElement(ElementName="Birthday")]
		public DateTime gxTpr_Birthday { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Gender")]
		public string gxTpr_Gender { get; set; } = "";

		[XmlElement(ElementName="URLImage")]
		public string gxTpr_Urlimage { get; set; } = "";

		[XmlElement(ElementName="URLProfile")]
		public string gxTpr_Urlprofile { get; set; } = "";

		[XmlElement(ElementName="Phone")]
		public string gxTpr_Phone { get; set; } = "";

		[XmlElement(ElementName="Address")]
		public string gxTpr_Address { get; set; } = "";

		[XmlElement(ElementName="Address2")]
		public string gxTpr_Address2 { get; set; } = "";

		[XmlElement(ElementName="City")]
		public string gxTpr_City { get; set; } = "";

		[XmlElement(ElementName="State")]
		public string gxTpr_State { get; set; } = "";

		[XmlElement(ElementName="PostCode")]
		public string gxTpr_Postcode { get; set; } = "";

		[XmlElement(ElementName="Country")]
		public SdtCountrySDT gxTpr_Country
		{
			// The ?? assignment builds the country record once and returns that same instance
			// afterwards. Assigning null makes the next read build a new empty one, so this getter
			// never returns null.
			get { return gxTv_Country ?? (gxTv_Country = new SdtCountrySDT( context)); }
			set { gxTv_Country = value; }
		}
		private SdtCountrySDT gxTv_Country ;

		[XmlElement(ElementName="Language")]
		public string gxTpr_Language { get; set; } = "";

		[XmlElement(ElementName="TimeZone")]
		public string gxTpr_Timezone { get; set; } = "";

		[XmlElement(ElementName="DontReceiveInformation")]
		public bool gxTpr_Dontreceiveinformation { get; set; }

		/// <summary>
		/// IsBlocked and LastBlockedDate are independent members, and nothing here sets the date
		/// when the flag changes, so callers keep them consistent. The same holds for IsActive and
		/// ActivationDate.
		/// </summary>
		[XmlElement(ElementName="IsBlocked")]
		public bool gxTpr_Isblocked { get; set; }

		[XmlElement(ElementName="LastBlockedDate")]
		public DateTime gxTpr_Lastblockeddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="IsActive")]
		public bool gxTpr_Isactive { get; set; }

		[XmlElement(ElementName="ActivationDate")]
		public DateTime gxTpr_Activationdate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="CannotChangePassword")]
		public bool gxTpr_Cannotchangepassword { get; set; }

		[XmlElement(ElementName="MustChangePassword")]
		public bool gxTpr_Mustchangepassword { get; set; }

		/// <summary>
		/// CannotChangePassword, MustChangePassword and PasswordNeverExpires are separate flags
		/// with no check between them. A record can therefore hold any combination, including both
		/// of the first two set to true.
		/// </summary>
		[XmlElement(ElementName="PasswordNeverExpires")]
		public bool gxTpr_Passwordneverexpires { get; set; }

		[XmlElement(ElementName="DateLastChangePassword")]
		public DateTime gxTpr_Datelastchangepassword { get; set; } = DateTime.MinValue;

		/// <summary>
		/// SecurityPolicyId is an int while DefaultRoleId below is a long, the same type as
		/// UserMemRoleRoleId in SdtUserMemRole's key. Values copied between these members must keep
		/// those types.
		/// </summary>
		[XmlElement(ElementName="SecurityPolicyId")]
		public int gxTpr_Securitypolicyid { get; set; }

		[XmlElement(ElementName="DefaultRoleId")]
		public long gxTpr_Defaultroleid { get; set; }

		[XmlElement(ElementName="DateLastAuthentication")]
		public DateTime gxTpr_Datelastauthentication { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="IsAutoRegisteredUser")]
		public bool gxTpr_Isautoregistereduser { get; set; }

		/// <summary>
		/// IsDeleted is only a stored flag; the record stays readable and serializable whatever its
		/// value.
		/// </summary>
		[XmlElement(ElementName="IsDeleted")]
		public bool gxTpr_Isdeleted { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlElement(ElementName="IsEnabledInRepository")]
		public bool gxTpr_Isenabledinrepository { get; set; }

		[XmlIgnore]
		public GXBaseCollection<SdtUserAttributeSDT> gxTpr_Attributes
		{
			// Built on first read with the item type name UserAttributeSDT in the jalnora.security
			// namespace. XmlIgnore keeps it out of XML, so in this class attributes travel only
			// through ToJSON.
			get { return gxTv_Attributes ?? (gxTv_Attributes = new GXBaseCollection<SdtUserAttributeSDT>( context, "UserAttributeSDT", "jalnora.security")); }
			set { gxTv_Attributes = value; }
		}
		private GXBaseCollection<SdtUserAttributeSDT> gxTv_Attributes ;
	}
}
