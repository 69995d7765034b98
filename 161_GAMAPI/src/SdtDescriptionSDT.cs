/*
 * Pairs a Language and a Name with a Text. All three are serialized to XML as a DescriptionSDT in
 * the GAM namespace and to JSON through ToJSON under the same names. Each string starts empty
 * rather than null, so readers need no null check unless a caller assigns null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The DescriptionSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="DescriptionSDT")]
	[XmlType(TypeName="DescriptionSDT", Namespace="GAM")]
	[Serializable]
	public class SdtDescriptionSDT : GxUserType
	{
		public SdtDescriptionSDT( )
		{
		}

		public SdtDescriptionSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Language", gxTpr_Language, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Text", gxTpr_Text, false);
		}

		[XmlElement(ElementName="Language")]
		public string gxTpr_Language { get; set; } = "";

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Text")]
		public string gxTpr_Text { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
