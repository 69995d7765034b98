using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The KBObjectDataset structure: a page of the objects the object tool window's grid lists (Items), the
	/// number of objects that match (Total) and the model's id.
	/// </summary>
	[XmlRoot(ElementName="KBObjectDataset")]
	[XmlType(TypeName="KBObjectDataset", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtKBObjectDataset : GxUserType
	{
		public SdtKBObjectDataset( )
		{
		}

		public SdtKBObjectDataset( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Total", gxTpr_Total, false);
			AddObjectProperty("Items", gxTpr_Items, false);
		}

		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		[XmlElement(ElementName="Total")]
		public short gxTpr_Total { get; set; }

		[XmlArray(ElementName="Items")]
		[XmlArrayItemAttribute(ElementName="Item")]
		public IGxCollection gxTpr_Items { get; set; }

		public void initialize( )
		{
			gxTpr_Items = new GxObjectCollection( context, "KBObjectDataset.Item", "NormeTra_Manager", "SdtKBObjectDataset_Item", "GeneXus.Programs");
		}
	}
}
