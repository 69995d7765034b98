/*
 * Carries a short Code and a Message string, written to XML as ErrorSDT in the GAM namespace and
 * to JSON under the same names. Code is a 16-bit value from -32768 to 32767 and starts at 0.
 * Message starts empty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The ErrorSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="ErrorSDT")]
	[XmlType(TypeName="ErrorSDT", Namespace="GAM")]
	[Serializable]
	public class SdtErrorSDT : GxUserType
	{
		public SdtErrorSDT( )
		{
		}

		public SdtErrorSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Code", gxTpr_Code, false);
			AddObjectProperty("Message", gxTpr_Message, false);
		}

		[XmlElement(ElementName="Code")]
		public short gxTpr_Code { get; set; }

		[XmlElement(ElementName="Message")]
		public string gxTpr_Message { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
