using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item of the KeyValuePair structure: a key and its value, as the version handler answers them (a JSON
	/// array of such items).
	/// </summary>
	[XmlRoot(ElementName="KeyValuePairItem")]
	[XmlType(TypeName="KeyValuePair.KeyValuePairItem", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtKeyValuePair_KeyValuePairItem : GxUserType
	{
		public SdtKeyValuePair_KeyValuePairItem( )
		{
		}

		public SdtKeyValuePair_KeyValuePairItem( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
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

		public void initialize( )
		{
		}
	}
}
