/*
 * Holds one keyword entry with a Name, a Type and a KeyString. The attributes below serialize it
 * to XML and ToJSON serializes it to JSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The SEKeywords_SEKeywordsItem structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="SEKeywords_SEKeywordsItem")]
	[XmlType(TypeName="SEKeywords_SEKeywordsItem", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtSEKeywords_SEKeywordsItem : GxUserType
	{
		/// <summary>
		/// Leaves context unset and skips initialize, unlike the constructor that takes a context.
		/// </summary>
		public SdtSEKeywords_SEKeywordsItem( )
		{
		}

		public SdtSEKeywords_SEKeywordsItem( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes the three properties in a fixed order under the same names as their XML elements.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("KeyString", gxTpr_Keystring, false);
		}

		/// <summary>
		/// The defaults are empty strings and 0 until a value is set.
		/// </summary>
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public short gxTpr_Type { get; set; } = 0;

		[XmlElement(ElementName="KeyString")]
		public string gxTpr_Keystring { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
