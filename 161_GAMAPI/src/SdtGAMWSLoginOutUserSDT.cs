/*
 * Describes a user by Code, EMail, FirstName and LastName, plus a Roles list whose items each hold
 * one RoleCode. XML maps the object to GAMWSLoginOutUserSDT, and ToJSON writes the four strings
 * followed by the roles collection.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The GAMWSLoginOutUserSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="GAMWSLoginOutUserSDT")]
	[XmlType(TypeName="GAMWSLoginOutUserSDT", Namespace="GAM")]
	[Serializable]
	public class SdtGAMWSLoginOutUserSDT : GxUserType
	{
		public SdtGAMWSLoginOutUserSDT( )
		{
		}

		public SdtGAMWSLoginOutUserSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Code", gxTpr_Code, false);
			AddObjectProperty("EMail", gxTpr_Email, false);
			AddObjectProperty("FirstName", gxTpr_Firstname, false);
			AddObjectProperty("LastName", gxTpr_Lastname, false);
			AddObjectProperty("Roles", gxTpr_Roles, false);
		}

		[XmlElement(ElementName="Code")]
		public string gxTpr_Code { get; set; } = "";

		[XmlElement(ElementName="EMail")]
		public string gxTpr_Email { get; set; } = "";

		[XmlElement(ElementName="FirstName")]
		public string gxTpr_Firstname { get; set; } = "";

		[XmlElement(ElementName="LastName")]
		public string gxTpr_Lastname { get; set; } = "";

		[XmlElement(ElementName="Roles")]
		public GXBaseCollection<SdtGAMWSLoginOutUserSDT_RoleItem> gxTpr_Roles
		{
			get {
				// The role list is created empty on first read. Its item type name and namespace
				// match the XmlType of SdtGAMWSLoginOutUserSDT_RoleItem, so a user without roles
				// still yields an empty collection rather than null.
				if ( gxTv_Roles == null )
				{
					gxTv_Roles = new GXBaseCollection<SdtGAMWSLoginOutUserSDT_RoleItem>( context, "GAMWSLoginOutUserSDT_RoleItem", "GAM");
				}
				return gxTv_Roles ;
			}
			set {
				gxTv_Roles = value;
			}
		}
		private GXBaseCollection<SdtGAMWSLoginOutUserSDT_RoleItem> gxTv_Roles ;

		public void initialize( )
		{
		}
	}
}
