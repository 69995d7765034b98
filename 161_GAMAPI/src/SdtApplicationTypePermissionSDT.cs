/*
 * Carries one permission entry for an application type: numeric type, permission, resource and
 * action ids, a GUID kept as text, a name, a parent flag and creation and update audit data. It is
 * a value object with no business component. ToJSON emits all eleven fields in the order of its
 * calls and ignores includeState. Until assigned, the ids are 0, IsParent is false, the dates are
 * DateTime.MinValue and the strings are empty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The ApplicationTypePermissionSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="ApplicationTypePermissionSDT")]
	[XmlType(TypeName="ApplicationTypePermissionSDT", Namespace="GAM")]
	[Serializable]
	public class SdtApplicationTypePermissionSDT : GxUserType
	{
		public SdtApplicationTypePermissionSDT( )
		{
		}

		public SdtApplicationTypePermissionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			// The JSON names are fixed strings that match the XmlElement names, for example "GUID"
			// for gxTpr_Guid. Renaming a property does not change either external name.
			AddObjectProperty("TypeId", gxTpr_Typeid, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("ResourceId", gxTpr_Resourceid, false);
			AddObjectProperty("ActionId", gxTpr_Actionid, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("IsParent", gxTpr_Isparent, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
		}

		[XmlElement(ElementName="TypeId")]
		public long gxTpr_Typeid { get; set; }

		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		/// <summary>
		/// GUID is a plain string, so no format is checked when it is assigned.
		/// </summary>
		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="ResourceId")]
		public long gxTpr_Resourceid { get; set; }

		[XmlElement(ElementName="ActionId")]
		public long gxTpr_Actionid { get; set; }

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// IsParent is the only bool field and defaults to false.
		/// </summary>
		[XmlElement(ElementName="IsParent")]
		public bool gxTpr_Isparent { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; }

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; }

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
