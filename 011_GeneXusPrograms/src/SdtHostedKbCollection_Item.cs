/*
 * Holds the name, documentation URL and home URL of a hosted knowledge base. It is serialised to
 * XML under the element names in its attributes, and to JSON by ToJSON under the same names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The HostedKbCollection_Item structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="HostedKbCollection_Item")]
	[XmlType(TypeName="HostedKbCollection_Item", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtHostedKbCollection_Item : GxUserType
	{
		/// <summary>
		/// This constructor sets no context and does not call initialize.
		/// </summary>
		public SdtHostedKbCollection_Item( )
		{
		}

		public SdtHostedKbCollection_Item( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes the three properties in the order Name, DocumentationURL, HomeURL.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("DocumentationURL", gxTpr_Documentationurl, false);
			AddObjectProperty("HomeURL", gxTpr_Homeurl, false);
		}

		/// <summary>
		/// Every string starts empty rather than null.
		/// </summary>
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="DocumentationURL")]
		public string gxTpr_Documentationurl { get; set; } = "";

		[XmlElement(ElementName="HomeURL")]
		public string gxTpr_Homeurl { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
