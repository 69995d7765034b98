/*
 * Holds an application's full record: identity, environment, hierarchy links, permission switches,
 * client settings and audit data. ToJSON writes all of it in a fixed order and ignores
 * includeState. The environment and the delegate-authorization settings are nested objects that
 * XML writes as child elements and that are built on first read. Descriptions and properties use
 * untyped IGxCollection holders whose item type is named by strings rather than generic arguments,
 * and XML skips them. Every lazily built member takes the context given to the second constructor.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// An application as the repository creation and import carry it: its keys, names, environment,
	/// parent and base applications, permission rules, type, client (OAuth) settings, audit dates and
	/// users, descriptions and properties (the members its REST interface and callers use).
	/// </summary>
	[XmlRoot(ElementName="ApplicationSDT")]
	[XmlType(TypeName="ApplicationSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplicationSDT : GxUserType
	{
		public SdtApplicationSDT( )
		{
		}

		/// <summary>
		/// Stores the context that every lazily built member will receive and records the assembly
		/// that called the constructor; the parameterless constructor sets neither.
		/// </summary>
		public SdtApplicationSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			// Because includeState is never read, no mode or change-tracking fields appear in this
			// record's JSON. Each getter called here may build an empty nested object or
			// collection as a side effect.
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Version", gxTpr_Version, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Environment", gxTpr_Environment, false);
			AddObjectProperty("CompanyName", gxTpr_Companyname, false);
			AddObjectProperty("Copyright", gxTpr_Copyright, false);
			AddObjectProperty("IsBaseApplication", gxTpr_Isbaseapplication, false);
			AddObjectProperty("ApplicationParent", gxTpr_Applicationparent, false);
			AddObjectProperty("ApplicationBase", gxTpr_Applicationbase, false);
			AddObjectProperty("ReturnMenuOptionsWithoutPermission", gxTpr_Returnmenuoptionswithoutpermission, false);
			AddObjectProperty("AccessRequiresPermission", gxTpr_Accessrequirespermission, false);
			AddObjectProperty("IsAuthorizationDelegated", gxTpr_Isauthorizationdelegated, false);
			AddObjectProperty("DelegateAuthorization", gxTpr_Delegateauthorization, false);
			AddObjectProperty("Order", gxTpr_Order, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("ClientId", gxTpr_Clientid, false);
			AddObjectProperty("ClientSecret", gxTpr_Clientsecret, false);
			AddObjectProperty("ClientAccessUniqueByUser", gxTpr_Clientaccessuniquebyuser, false);
			AddObjectProperty("ClientRevoked", gxTpr_Clientrevoked, false);
			AddObjectProperty("ClientAllowRemoteAuthentication", gxTpr_Clientallowremoteauthentication, false);
			AddObjectProperty("ClientAllowGetUserAdditionalData", gxTpr_Clientallowgetuseradditionaldata, false);
			AddObjectProperty("ClientAllowGetUserRoles", gxTpr_Clientallowgetuserroles, false);
			AddObjectProperty("ClientLocalLoginURL", gxTpr_Clientlocalloginurl, false);
			AddObjectProperty("ClientCallbackURL", gxTpr_Clientcallbackurl, false);
			AddObjectProperty("ClientImageURL", gxTpr_Clientimageurl, false);
			AddObjectProperty("ClientEncryptionKey", gxTpr_Clientencryptionkey, false);
			AddObjectProperty("ClientAutoRegisterAnomymousUser", gxTpr_Clientautoregisteranomymoususer, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Version")]
		public string gxTpr_Version { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Environment")]
		public SdtApplicationEnvironmentSDT gxTpr_Environment
		{
			// Creates an SdtApplicationEnvironmentSDT only when the field is null, so the first
			// read on a fresh record allocates it and later reads return the same instance.
			// Assigning null resets it to a fresh empty object at the next read.
			get {
				if ( gxTv_Environment == null )
				{
					gxTv_Environment = new SdtApplicationEnvironmentSDT(context);
				}
				return gxTv_Environment ;
			}
			set {
				gxTv_Environment = value;
			}
		}
		private SdtApplicationEnvironmentSDT gxTv_Environment ;

		[XmlElement(ElementName="CompanyName")]
		public string gxTpr_Companyname { get; set; } = "";

		[XmlElement(ElementName="Copyright")]
		public string gxTpr_Copyright { get; set; } = "";

		[XmlElement(ElementName="IsBaseApplication")]
		public bool gxTpr_Isbaseapplication { get; set; }

		/// <summary>
		/// ApplicationParent and ApplicationBase hold ids as plain longs rather than nested
		/// records, so resolving them to applications is left to the caller. A new record holds 0
		/// in both.
		/// </summary>
		[XmlElement(ElementName="ApplicationParent")]
		public long gxTpr_Applicationparent { get; set; }

		[XmlElement(ElementName="ApplicationBase")]
		public long gxTpr_Applicationbase { get; set; }

		[XmlElement(ElementName="ReturnMenuOptionsWithoutPermission")]
		public bool gxTpr_Returnmenuoptionswithoutpermission { get; set; }

		[XmlElement(ElementName="AccessRequiresPermission")]
		public bool gxTpr_Accessrequirespermission { get; set; }

		[XmlElement(ElementName="IsAuthorizationDelegated")]
		public bool gxTpr_Isauthorizationdelegated { get; set; }

		/// <summary>
		/// Delegate authorization is a nested object created on first read, so ToJSON always emits
		/// it, empty when never filled, whatever IsAuthorizationDelegated says.
		/// </summary>
		[XmlElement(ElementName="DelegateAuthorization")]
		public SdtApplicationSDT_DelegateAuthorization gxTpr_Delegateauthorization
		{
			get {
				if ( gxTv_DelegateAuthorization == null )
				{
					gxTv_DelegateAuthorization = new SdtApplicationSDT_DelegateAuthorization(context);
				}
				return gxTv_DelegateAuthorization ;
			}
			set {
				gxTv_DelegateAuthorization = value;
			}
		}
		private SdtApplicationSDT_DelegateAuthorization gxTv_DelegateAuthorization ;

		[XmlElement(ElementName="Order")]
		public int gxTpr_Order { get; set; }

		/// <summary>
		/// Type is a short and Order an int, so values outside those ranges cannot be stored and
		/// must be checked before assignment.
		/// </summary>
		[XmlElement(ElementName="Type")]
		public short gxTpr_Type { get; set; }

		[XmlElement(ElementName="ClientId")]
		public string gxTpr_Clientid { get; set; } = "";

		[XmlElement(ElementName="ClientSecret")]
		public string gxTpr_Clientsecret { get; set; } = "";

		[XmlElement(ElementName="ClientAccessUniqueByUser")]
		public bool gxTpr_Clientaccessuniquebyuser { get; set; }

		/// <summary>
		/// ClientRevoked is a date, not a flag. Like the audit dates, it starts at
		/// DateTime.MinValue, so a new record carries that value until one is assigned.
		/// </summary>
		[XmlElement(ElementName="ClientRevoked")]
		public DateTime gxTpr_Clientrevoked { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="ClientAllowRemoteAuthentication")]
		public bool gxTpr_Clientallowremoteauthentication { get; set; }

		[XmlElement(ElementName="ClientAllowGetUserAdditionalData")]
		public bool gxTpr_Clientallowgetuseradditionaldata { get; set; }

		[XmlElement(ElementName="ClientAllowGetUserRoles")]
		public bool gxTpr_Clientallowgetuserroles { get; set; }

		[XmlElement(ElementName="ClientLocalLoginURL")]
		public string gxTpr_Clientlocalloginurl { get; set; } = "";

		[XmlElement(ElementName="ClientCallbackURL")]
		public string gxTpr_Clientcallbackurl { get; set; } = "";

		[XmlElement(ElementName="ClientImageURL")]
		public string gxTpr_Clientimageurl { get; set; } = "";

		[XmlElement(ElementName="ClientEncryptionKey")]
		public string gxTpr_Clientencryptionkey { get; set; } = "";

		[XmlElement(ElementName="ClientAutoRegisterAnomymousUser")]
		public bool gxTpr_Clientautoregisteranomymoususer { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// GxObjectCollection is told its item type as the class name SdtDescriptionSDT and the
		/// namespace Jalnora.Security.API.MySQL. Renaming either must be matched in these strings,
		/// since the compiler does not check them.
		/// </summary>
		[XmlIgnore]
		public IGxCollection gxTpr_Descriptions
		{
			get {
				// Created on first read; a null assigned through the setter is replaced by a new
				// empty collection at the next read.
				if ( gxTv_Descriptions == null )
				{
					gxTv_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_Descriptions ;
			}
			set {
				gxTv_Descriptions = value;
			}
		}
		private IGxCollection gxTv_Descriptions ;

		/// <summary>
		/// Follows the same string-named pattern with SdtPropertySDT. Like descriptions, it is
		/// XmlIgnore, so only JSON and direct property access carry it.
		/// </summary>
		[XmlIgnore]
		public IGxCollection gxTpr_Properties
		{
			get {
				if ( gxTv_Properties == null )
				{
					gxTv_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_Properties ;
			}
			set {
				gxTv_Properties = value;
			}
		}
		private IGxCollection gxTv_Properties ;

	}
}
