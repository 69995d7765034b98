/*
 * Carries one field description as five strings: name, type, description, picture and default
 * value. Each serializes to an XML element of the same name and to a JSON key in the same order.
 * Every string starts empty, so an unset field is written as an empty value rather than left out.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A field as an object's XML metadata describes it.</summary>
	[XmlRoot(ElementName="gxpl_xmlField")]
	[XmlType(TypeName="gxpl_xmlField", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_xmlField : GxUserType
	{
		public Sdtgxpl_xmlField( )
		{
		}

		/// <summary>
		/// Keeps the caller's context for the base type's use; the parameterless constructor leaves
		/// it unset.
		/// </summary>
		public Sdtgxpl_xmlField( IGxContext context )
		{
			this.context = context;
		}

		/// <summary>
		/// Writes the five properties in a fixed order under their XML element names; includeState
		/// is not consulted.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Picture", gxTpr_Picture, false);
			AddObjectProperty("DefValue", gxTpr_Defvalue, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Picture")]
		public string gxTpr_Picture { get; set; } = "";

		/// <summary>
		/// The wire name is DefValue while the property is gxTpr_Defvalue, so renaming the property
		/// leaves the XML and JSON names unchanged.
		/// </summary>
		[XmlElement(ElementName="DefValue")]
		public string gxTpr_Defvalue { get; set; } = "";
	}
}
