using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item (row) of the KBObjectDataset structure: an object's name, description and key, as the object
	/// tool window's grid lists them.
	/// </summary>
	[XmlRoot(ElementName="Item")]
	[XmlType(TypeName="KBObjectDataset.Item", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtKBObjectDataset_Item : GxUserType
	{
		public SdtKBObjectDataset_Item( )
		{
		}

		public SdtKBObjectDataset_Item( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Desc", gxTpr_Desc, false);
			AddObjectProperty("Key", gxTpr_Key, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Desc")]
		public string gxTpr_Desc { get; set; } = "";

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
