/*
 * Holds one parameter as four strings and a bool, written under the same names in XML and JSON,
 * and adds a Clone helper. Value is stored as a string whatever Type says; nothing here parses it
 * or checks it against Type or IsCollection.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A parameter of a query or data provider: name, type, value and whether the value is a collection.</summary>
	[XmlRoot(ElementName="gxpl_Parameter")]
	[XmlType(TypeName="gxpl_Parameter", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_Parameter : GxUserType
	{
		public Sdtgxpl_Parameter( )
		{
		}

		public Sdtgxpl_Parameter( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("IsCollection", gxTpr_Iscollection, false);
			AddObjectProperty("Value", gxTpr_Value, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="IsCollection")]
		public bool gxTpr_Iscollection { get; set; } = false;

		[XmlElement(ElementName="Value")]
		public string gxTpr_Value { get; set; } = "";

		/// <summary>
		/// MemberwiseClone makes a shallow copy. The own strings and bool are then independent,
		/// since strings are immutable. Fields of the base class, including context, are copied as
		/// references, so the copy and the original share the same context object.
		/// </summary>
		public Sdtgxpl_Parameter Clone( )
		{
			return (Sdtgxpl_Parameter)MemberwiseClone();
		}
	}
}
