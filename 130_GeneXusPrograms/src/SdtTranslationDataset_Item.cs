using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item (row) of the TranslationDataset structure: a message and its translation, as the translations
	/// grid lists them.
	/// </summary>
	[XmlRoot(ElementName="Item")]
	[XmlType(TypeName="TranslationDataset.Item", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtTranslationDataset_Item : GxUserType
	{
		public SdtTranslationDataset_Item( )
		{
		}

		public SdtTranslationDataset_Item( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Msg", gxTpr_Msg, false);
			AddObjectProperty("Trn", gxTpr_Trn, false);
		}

		[XmlElement(ElementName="Msg")]
		public string gxTpr_Msg { get; set; } = "";

		[XmlElement(ElementName="Trn")]
		public string gxTpr_Trn { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
