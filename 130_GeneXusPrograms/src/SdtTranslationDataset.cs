using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The TranslationDataset structure: a page of the messages the translations grid lists (Items), the
	/// number of messages that match (Total) and the model's id.
	/// </summary>
	[XmlRoot(ElementName="TranslationDataset")]
	[XmlType(TypeName="TranslationDataset", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtTranslationDataset : GxUserType
	{
		public SdtTranslationDataset( )
		{
		}

		public SdtTranslationDataset( IGxContext context )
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
			gxTpr_Items = new GxObjectCollection( context, "TranslationDataset.Item", "NormeTra_Manager", "SdtTranslationDataset_Item", "GeneXus.Programs");
		}
	}
}
