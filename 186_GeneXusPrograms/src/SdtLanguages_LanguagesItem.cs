/*
 * Holds one language entry as two strings, a name and a description. Both start empty and
 * serialize under LangName and LangDescription in XML and JSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The Languages_LanguagesItem structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="Languages_LanguagesItem")]
	[XmlType(TypeName="Languages_LanguagesItem", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtLanguages_LanguagesItem : GxUserType
	{
		public SdtLanguages_LanguagesItem( )
		{
		}

		public SdtLanguages_LanguagesItem( IGxContext context )
		{
			this.context = context;
			// Stores the calling assembly in an inherited field for the base type.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes name, then description; includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("LangName", gxTpr_Langname, false);
			AddObjectProperty("LangDescription", gxTpr_Langdescription, false);
		}

		[XmlElement(ElementName="LangName")]
		public string gxTpr_Langname { get; set; } = "";

		[XmlElement(ElementName="LangDescription")]
		public string gxTpr_Langdescription { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
