/*
 * Describes a client application with these parts: identifiers (Id, GUID, Version), a name and
 * description, and a nested user record. It also holds a secret, image and site addresses, a
 * revocation date, two access flags, an encryption key, audit stamps, and lists of descriptions
 * and properties. The User record and both lists start null and are built on first read with the
 * constructor's context. So ToJSON, which reads every member, always emits them. XmlSerializer
 * handles everything except the two lists, which only ToJSON writes.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtClientApplicationSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="ClientApplicationSDT")]
	[XmlType(TypeName="ClientApplicationSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtClientApplicationSDT : GxUserType
	{
		/// <summary>
		/// Kept for XmlSerializer, which needs a public parameterless constructor, and the context
		/// then comes only from the base class.
		/// </summary>
		public SdtClientApplicationSDT( )
		{
		}

		/// <summary>
		/// The context kept here flows into SdtUserSDT and both collections when their getters
		/// first run.
		/// </summary>
		public SdtClientApplicationSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes twenty members in this order and ignores includeState. Secret and EncriptionKey
		/// are written as plain properties like any other string.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Version", gxTpr_Version, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("Secret", gxTpr_Secret, false);
			AddObjectProperty("ImageURL", gxTpr_Imageurl, false);
			AddObjectProperty("SiteURL", gxTpr_Siteurl, false);
			AddObjectProperty("SiteDomain", gxTpr_Sitedomain, false);
			AddObjectProperty("Revoked", gxTpr_Revoked, false);
			AddObjectProperty("AccessRequiresPermission", gxTpr_Accessrequirespermission, false);
			AddObjectProperty("AccessUniqueByUser", gxTpr_Accessuniquebyuser, false);
			AddObjectProperty("EncriptionKey", gxTpr_Encriptionkey, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Descriptions", gxTpr_Descriptions, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Version")]
		public string gxTpr_Version { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="User")]
		public SdtUserSDT gxTpr_User
		{
			// The first read builds an empty SdtUserSDT, so a client with no user assigned still
			// serializes a User entry rather than null.
			get { return gxTv_User ?? (gxTv_User = new SdtUserSDT( context)); }
			set { gxTv_User = value; }
		}
		private SdtUserSDT gxTv_User ;

		[XmlElement(ElementName="Secret")]
		public string gxTpr_Secret { get; set; } = "";

		[XmlElement(ElementName="ImageURL")]
		public string gxTpr_Imageurl { get; set; } = "";

		[XmlElement(ElementName="SiteURL")]
		public string gxTpr_Siteurl { get; set; } = "";

		[XmlElement(ElementName="SiteDomain")]
		public string gxTpr_Sitedomain { get; set; } = "";

		/// <summary>
		/// Revoked is a date, not a flag. It keeps DateTime.MinValue when never set, and the record
		/// itself does not compare it with anything.
		/// </summary>
		[XmlElement(ElementName="Revoked")]
		public DateTime gxTpr_Revoked { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Both access flags default to false.
		/// </summary>
		[XmlElement(ElementName="AccessRequiresPermission")]
		public bool gxTpr_Accessrequirespermission { get; set; }

		[XmlElement(ElementName="AccessUniqueByUser")]
		public bool gxTpr_Accessuniquebyuser { get; set; }

		[XmlElement(ElementName="EncriptionKey")]
		public string gxTpr_Encriptionkey { get; set; } = "";

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// Hidden from XML like Properties. Each list getter returns the cached collection or
		/// creates an empty one tagged with its item type name and the jalnora.security namespace.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions
		{
			get { return gxTv_Descriptions ?? (gxTv_Descriptions = new GXBaseCollection<SdtDescriptionSDT>( context, "DescriptionSDT", "jalnora.security")); }
			set { gxTv_Descriptions = value; }
		}
		private GXBaseCollection<SdtDescriptionSDT> gxTv_Descriptions ;

		[XmlIgnore]
		public GXBaseCollection<SdtPropertySDT> gxTpr_Properties
		{
			get { return gxTv_Properties ?? (gxTv_Properties = new GXBaseCollection<SdtPropertySDT>( context, "PropertySDT", "jalnora.security")); }
			set { gxTv_Properties = value; }
		}
		private GXBaseCollection<SdtPropertySDT> gxTv_Properties ;
	}
}
