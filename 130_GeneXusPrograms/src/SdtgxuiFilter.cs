/*
 * Holds one grid filter as four strings (field, value, type, comparison). XmlSerializer maps them
 * to like-named elements, and ToJSON writes them under the same lowercase keys. All four default
 * to empty strings, so an unset filter serializes as empty values rather than missing ones.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The gxuiFilter structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="gxuiFilter")]
	[XmlType(TypeName="gxuiFilter", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtgxuiFilter : GxUserType
	{
		public SdtgxuiFilter( )
		{
		}

		public SdtgxuiFilter( IGxContext context )
		{
			// Only this constructor stores the context and the calling assembly; the parameterless
			// one leaves both unset and skips initialize.
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("field", gxTpr_Field, false);
			AddObjectProperty("value", gxTpr_Value, false);
			AddObjectProperty("type", gxTpr_Type, false);
			AddObjectProperty("comparison", gxTpr_Comparison, false);
		}

		[XmlElement(ElementName="field")]
		public string gxTpr_Field { get; set; } = "";

		[XmlElement(ElementName="value")]
		public string gxTpr_Value { get; set; } = "";

		[XmlElement(ElementName="type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="comparison")]
		public string gxTpr_Comparison { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
