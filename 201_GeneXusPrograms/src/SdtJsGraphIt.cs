using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The JsGraphIt structure: a node of the versions graph (a KB version): its id, label, whether it is the
	/// current version, its type (branch, frozen), background colour and the nodes under it (Children).
	/// </summary>
	[XmlRoot(ElementName="JsGraphIt")]
	[XmlType(TypeName="JsGraphIt", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtJsGraphIt : GxUserType
	{
		public SdtJsGraphIt( )
		{
		}

		public SdtJsGraphIt( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Label", gxTpr_Label, false);
			AddObjectProperty("Selected", gxTpr_Selected, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("BackgroundColor", gxTpr_Backgroundcolor, false);
			AddObjectProperty("Children", gxTpr_Children, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="Label")]
		public string gxTpr_Label { get; set; } = "";

		[XmlElement(ElementName="Selected")]
		public bool gxTpr_Selected { get; set; }

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="BackgroundColor")]
		public string gxTpr_Backgroundcolor { get; set; } = "";

		[XmlArray(ElementName="Children")]
		[XmlArrayItemAttribute(ElementName="JsGraphIt")]
		public IGxCollection gxTpr_Children { get; set; }

		public void initialize( )
		{
			gxTpr_Children = new GxObjectCollection( context, "JsGraphIt", "NormeTra_Manager", "SdtJsGraphIt", "GeneXus.Programs");
		}
	}
}
