using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item (row) of the HistoryDataset structure: a version of the object as the history grid lists it: its
	/// name, revision, modification time, user, the KB version it was created in and those it is current in.
	/// </summary>
	[XmlRoot(ElementName="Item")]
	[XmlType(TypeName="HistoryDataset.Item", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtHistoryDataset_Item : GxUserType
	{
		public SdtHistoryDataset_Item( )
		{
		}

		public SdtHistoryDataset_Item( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Nam", gxTpr_Nam, false);
			AddObjectProperty("Rev", gxTpr_Rev, false);
			AddObjectProperty("Mdt", gxTpr_Mdt, false);
			AddObjectProperty("Usr", gxTpr_Usr, false);
			AddObjectProperty("Crt", gxTpr_Crt, false);
			AddObjectProperty("Crr", gxTpr_Crr, false);
		}

		[XmlElement(ElementName="Nam")]
		public string gxTpr_Nam { get; set; } = "";

		[XmlElement(ElementName="Rev")]
		public short gxTpr_Rev { get; set; }

		[XmlElement(ElementName="Mdt")]
		public string gxTpr_Mdt { get; set; } = "";

		[XmlElement(ElementName="Usr")]
		public string gxTpr_Usr { get; set; } = "";

		[XmlElement(ElementName="Crt")]
		public string gxTpr_Crt { get; set; } = "";

		[XmlElement(ElementName="Crr")]
		public string gxTpr_Crr { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
