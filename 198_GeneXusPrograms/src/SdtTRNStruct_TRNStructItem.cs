/*
 * Holds one flattened row with eight fields. The attributes on each property serialize it to XML
 * and ToJSON serializes it to JSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item (row) of the TRNStruct structure: a structure flattened into outline rows (a transaction's levels
	/// and attributes, a data type's levels and members), with the row's depth (Indentation) and kind (ItemClass).
	/// </summary>
	[XmlRoot(ElementName="TRNStructItem")]
	[XmlType(TypeName="TRNStruct.TRNStructItem", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtTRNStruct_TRNStructItem : GxUserType
	{
		public SdtTRNStruct_TRNStructItem( )
		{
		}

		/// <summary>
		/// Only this constructor records the context and the calling assembly and calls initialize.
		/// The parameterless one, which XmlSerializer needs, leaves all of these unset.
		/// </summary>
		public SdtTRNStruct_TRNStructItem( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes all eight properties in declaration order under the same names as the XML
		/// elements, so JSON and XML readers see the same keys.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("DataType", gxTpr_Datatype, false);
			AddObjectProperty("Formula", gxTpr_Formula, false);
			AddObjectProperty("IsCollection", gxTpr_Iscollection, false);
			AddObjectProperty("ItemClass", gxTpr_Itemclass, false);
			AddObjectProperty("Indentation", gxTpr_Indentation, false);
			AddObjectProperty("ItemMetadata", gxTpr_Itemmetadata, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="DataType")]
		public string gxTpr_Datatype { get; set; } = "";

		[XmlElement(ElementName="Formula")]
		public string gxTpr_Formula { get; set; } = "";

		/// <summary>
		/// The three value-type properties have no initializer, so they start at false and 0; the
		/// strings start empty.
		/// </summary>
		[XmlElement(ElementName="IsCollection")]
		public bool gxTpr_Iscollection { get; set; }

		[XmlElement(ElementName="ItemClass")]
		public short gxTpr_Itemclass { get; set; }

		[XmlElement(ElementName="Indentation")]
		public short gxTpr_Indentation { get; set; }

		[XmlElement(ElementName="ItemMetadata")]
		public string gxTpr_Itemmetadata { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
