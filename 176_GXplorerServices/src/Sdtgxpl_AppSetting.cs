/*
 * Serializes a single key/value setting: ToJSON adds Key and then Value as object properties, and
 * the XML attributes map both to elements of the gxpl_AppSetting type in the GXplorerServices
 * namespace.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A setting of the application (key and value) passed with a request, e.g. StorageTimeZone or DateDataTypeDefinition.</summary>
	[XmlRoot(ElementName="gxpl_AppSetting")]
	[XmlType(TypeName="gxpl_AppSetting", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_AppSetting : GxUserType
	{
		public Sdtgxpl_AppSetting( )
		{
		}

		public Sdtgxpl_AppSetting( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("Value", gxTpr_Value, false);
		}

		/// <summary>
		/// Both properties start as empty strings, so a setting whose key or value is never
		/// assigned holds "" rather than null.
		/// </summary>
		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		[XmlElement(ElementName="Value")]
		public string gxTpr_Value { get; set; } = "";
	}
}
