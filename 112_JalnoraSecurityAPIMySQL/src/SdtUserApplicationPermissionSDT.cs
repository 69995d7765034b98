/*
 * Holds one permission granted to a user within an application, with audit dates and users and a
 * collection of properties. Scalars default to empty strings, false, zero or DateTime.MinValue.
 * The property collection is created on first read from the constructor's context. ToJSON emits
 * the members in a fixed order, while XmlIgnore leaves the collection out of XML serialization.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtUserApplicationPermissionSDT_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="UserApplicationPermissionSDT")]
	[XmlType(TypeName="UserApplicationPermissionSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtUserApplicationPermissionSDT : GxUserType
	{
		public SdtUserApplicationPermissionSDT( )
		{
		}

		public SdtUserApplicationPermissionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Reading gxTpr_Properties here creates the collection if it is unset, so the JSON output
		/// always carries a Properties collection, empty when nothing was added.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserGUID", gxTpr_Userguid, false);
			AddObjectProperty("ApplicationId", gxTpr_Applicationid, false);
			AddObjectProperty("PermissionGUID", gxTpr_Permissionguid, false);
			AddObjectProperty("PermissionName", gxTpr_Permissionname, false);
			AddObjectProperty("PermissionToken", gxTpr_Permissiontoken, false);
			AddObjectProperty("PermissionType", gxTpr_Permissiontype, false);
			AddObjectProperty("PermissionInherit", gxTpr_Permissioninherit, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		[XmlElement(ElementName="UserGUID")]
		public string gxTpr_Userguid { get; set; } = "";

		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid { get; set; }

		[XmlElement(ElementName="PermissionGUID")]
		public string gxTpr_Permissionguid { get; set; } = "";

		[XmlElement(ElementName="PermissionName")]
		public string gxTpr_Permissionname { get; set; } = "";

		[XmlElement(ElementName="PermissionToken")]
		public string gxTpr_Permissiontoken { get; set; } = "";

		[XmlElement(ElementName="PermissionType")]
		public string gxTpr_Permissiontype { get; set; } = "";

		/// <summary>
		/// A plain flag stored as given; nothing in this record derives it from PermissionType or
		/// any other member.
		/// </summary>
		[XmlElement(ElementName="PermissionInherit")]
		public bool gxTpr_Permissioninherit { get; set; }

		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtPropertySDT> gxTpr_Properties
		{
			// The ?? assignment builds the collection once, named PropertySDT in the
			// jalnora.security namespace, and returns that same instance on later reads. Assigning
			// null makes the next read build a new empty one.
			get { return gxTv_Properties ?? (gxTv_Properties = new GXBaseCollection<SdtPropertySDT>( context, "PropertySDT", "jalnora.security")); }
			set { gxTv_Properties = value; }
		}
		private GXBaseCollection<SdtPropertySDT> gxTv_Properties ;
	}
}
