using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The HistoryDataset structure: a page of an object's versions as the history grid lists them (Items), the
	/// number of versions (Total) and the object's id.
	/// </summary>
	[XmlRoot(ElementName="HistoryDataset")]
	[XmlType(TypeName="HistoryDataset", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtHistoryDataset : GxUserType
	{
		public SdtHistoryDataset( )
		{
		}

		public SdtHistoryDataset( IGxContext context )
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
			gxTpr_Items = new GxObjectCollection( context, "HistoryDataset.Item", "NormeTra_Manager", "SdtHistoryDataset_Item", "GeneXus.Programs");
		}
	}
}
