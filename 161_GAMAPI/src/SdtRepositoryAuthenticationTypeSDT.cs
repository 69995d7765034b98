/*
 * Carries one authentication type record: several strings, an enable flag, creation and update
 * stamps, and a list of id and value pairs held as SdtRepositoryAuthenticationTypeSDT_Property
 * items. ToJSON writes the same names the XML attributes use, in declaration order. The list is
 * made on first read with the context this instance holds, so callers can add to it without
 * creating it first.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RepositoryAuthenticationTypeSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RepositoryAuthenticationTypeSDT")]
	[XmlType(TypeName="RepositoryAuthenticationTypeSDT", Namespace="GAM")]
	[Serializable]
	public class SdtRepositoryAuthenticationTypeSDT : GxUserType
	{
		public SdtRepositoryAuthenticationTypeSDT( )
		{
		}

		public SdtRepositoryAuthenticationTypeSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// includeState is ignored. Reading gxTpr_Properties here creates an empty list if none
		/// exists, so the output always has a Properties entry.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("TypeId", gxTpr_Typeid, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("FunctionId", gxTpr_Functionid, false);
			AddObjectProperty("IsEnable", gxTpr_Isenable, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="TypeId")]
		public string gxTpr_Typeid { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="FunctionId")]
		public string gxTpr_Functionid { get; set; } = "";

		[XmlElement(ElementName="IsEnable")]
		public bool gxTpr_Isenable { get; set; }

		/// <summary>
		/// Unset dates stay at DateTime.MinValue, the default for DateTime, and are written out as
		/// that value.
		/// </summary>
		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; }

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; }

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlElement(ElementName="Properties")]
		public GXBaseCollection<SdtRepositoryAuthenticationTypeSDT_Property> gxTpr_Properties
		{
			get {
				if ( gxTv_Properties == null )
				{
					// The item type name and namespace passed here match the XmlType of
					// SdtRepositoryAuthenticationTypeSDT_Property, so the list and its items name
					// the same type.
					gxTv_Properties = new GXBaseCollection<SdtRepositoryAuthenticationTypeSDT_Property>( context, "RepositoryAuthenticationTypeSDT_Property", "GAM");
				}
				return gxTv_Properties ;
			}
			set {
				// Null may be assigned; the next read replaces it with a new empty list, so the
				// getter never returns null.
				gxTv_Properties = value;
			}
		}
		private GXBaseCollection<SdtRepositoryAuthenticationTypeSDT_Property> gxTv_Properties ;

		public void initialize( )
		{
		}
	}
}
