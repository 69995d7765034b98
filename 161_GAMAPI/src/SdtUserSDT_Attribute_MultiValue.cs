/*
 * Carries one value of a multi-valued user attribute, as an item of the MultiValues list in
 * SdtUserSDT_Attribute: an id, its text, and creation and update stamps. Each property maps to XML
 * by its element name, and ToJSON writes the same six under the same names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserSDT_Attribute_MultiValue structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="UserSDT_Attribute_MultiValue")]
	[XmlType(TypeName="UserSDT_Attribute_MultiValue", Namespace="GAM")]
	[Serializable]
	public class SdtUserSDT_Attribute_MultiValue : GxUserType
	{
		public SdtUserSDT_Attribute_MultiValue( )
		{
		}

		public SdtUserSDT_Attribute_MultiValue( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes Id and Value first, then the four audit fields. Strings start empty and dates at
		/// DateTime.MinValue, so unset fields come out as those values.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Value", gxTpr_Value, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="Value")]
		public string gxTpr_Value { get; set; } = "";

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
