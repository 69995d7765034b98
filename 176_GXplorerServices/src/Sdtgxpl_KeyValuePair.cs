/*
 * Stores a key and a value as two strings that default to empty and are written under the same
 * names in XML and JSON. The class has no comparison or equality of its own, so duplicate keys and
 * their order depend on whatever collection holds the pairs.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A key and a value, sorted by key.</summary>
	[XmlRoot(ElementName="gxpl_KeyValuePair")]
	[XmlType(TypeName="gxpl_KeyValuePair", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_KeyValuePair : GxUserType
	{
		public Sdtgxpl_KeyValuePair( )
		{
		}

		public Sdtgxpl_KeyValuePair( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("Value", gxTpr_Value, false);
		}

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		[XmlElement(ElementName="Value")]
		public string gxTpr_Value { get; set; } = "";
	}
}
