using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The ModelTreeNode structure: a node of the model tree as the tree loaders answer it (id, text,
	/// leaf, icon), in its JSON form.
	/// </summary>
	[XmlRoot(ElementName="ModelTreeNode")]
	[XmlType(TypeName="ModelTreeNode", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtModelTreeNode : GxUserType
	{
		public SdtModelTreeNode( )
		{
		}

		public SdtModelTreeNode( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("id", gxTpr_Id, false);
			AddObjectProperty("text", gxTpr_Text, false);
			AddObjectProperty("leaf", gxTpr_Leaf, false);
			AddObjectProperty("icon", gxTpr_Icon, false);
		}

		[XmlElement(ElementName="id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="text")]
		public string gxTpr_Text { get; set; } = "";

		[XmlElement(ElementName="leaf")]
		public bool gxTpr_Leaf { get; set; }

		[XmlElement(ElementName="icon")]
		public string gxTpr_Icon { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
