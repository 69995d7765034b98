/*
 * Carries one permission entry as a flat record with no nested list and no bound component: role,
 * application and permission ids, the permission name, type and inherit flag, and creation and
 * update stamps. ToJSON writes every field under its XML element name whatever includeState says.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RoleAppPrmSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RoleAppPrmSDT")]
	[XmlType(TypeName="RoleAppPrmSDT", Namespace="GAM")]
	[Serializable]
	public class SdtRoleAppPrmSDT : GxUserType
	{
		public SdtRoleAppPrmSDT( )
		{
		}

		public SdtRoleAppPrmSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RoleId", gxTpr_Roleid, false);
			// ApplicaionId is spelled this way in both the XML attribute and the JSON key;
			// renaming one without the other makes the two forms differ.
			AddObjectProperty("ApplicaionId", gxTpr_Applicaionid, false);
			AddObjectProperty("PermissionId", gxTpr_Permissionid, false);
			AddObjectProperty("PermissionName", gxTpr_Permissionname, false);
			AddObjectProperty("PermissionType", gxTpr_Permissiontype, false);
			AddObjectProperty("PermissionInherit", gxTpr_Permissioninherit, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
		}

		/// <summary>
		/// The three ids are long, the same type SdtRoleAppPrm uses for RoleId, AppId and
		/// AppTypePrmId, so values copy over without casts.
		/// </summary>
		[XmlElement(ElementName="RoleId")]
		public long gxTpr_Roleid { get; set; }

		[XmlElement(ElementName="ApplicaionId")]
		public long gxTpr_Applicaionid { get; set; }

		[XmlElement(ElementName="PermissionId")]
		public long gxTpr_Permissionid { get; set; }

		[XmlElement(ElementName="PermissionName")]
		public string gxTpr_Permissionname { get; set; } = "";

		/// <summary>
		/// PermissionType is a free string; nothing here limits its values, and it starts empty.
		/// </summary>
		[XmlElement(ElementName="PermissionType")]
		public string gxTpr_Permissiontype { get; set; } = "";

		[XmlElement(ElementName="PermissionInherit")]
		public bool gxTpr_Permissioninherit { get; set; }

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
