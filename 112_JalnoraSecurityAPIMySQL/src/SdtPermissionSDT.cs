/*
 * Holds one permission of an application: the application id, GUID, name, description, token,
 * type, whether it is inherited or automatic, the audit dates and users, and a list of extra
 * properties. ToJSON writes all members, the property list included, while XML serialization skips
 * that list. The list is built on first read with the record's context.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtPermissionSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="PermissionSDT")]
	[XmlType(TypeName="PermissionSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtPermissionSDT : GxUserType
	{
		public SdtPermissionSDT( )
		{
		}

		public SdtPermissionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; Properties is the only nested value and goes out last.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Token", gxTpr_Token, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("Inherited", gxTpr_Inherited, false);
			AddObjectProperty("IsAutomaticPermission", gxTpr_Isautomaticpermission, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		/// <summary>
		/// ApplicationId is a long and defaults to 0.
		/// </summary>
		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Token")]
		public string gxTpr_Token { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		/// <summary>
		/// Both flags default to false when not set.
		/// </summary>
		[XmlElement(ElementName="Inherited")]
		public bool gxTpr_Inherited { get; set; }

		[XmlElement(ElementName="IsAutomaticPermission")]
		public bool gxTpr_Isautomaticpermission { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		/// <summary>
		/// The list is created with the item type name PropertySDT and the namespace used by the
		/// record's XML attributes; a null assigned here is replaced by a new empty list on the
		/// next read.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtPropertySDT> gxTpr_Properties
		{
			get { return gxTv_Properties ?? (gxTv_Properties = new GXBaseCollection<SdtPropertySDT>( context, "PropertySDT", "jalnora.security")); }
			set { gxTv_Properties = value; }
		}
		private GXBaseCollection<SdtPropertySDT> gxTv_Properties ;
	}
}
