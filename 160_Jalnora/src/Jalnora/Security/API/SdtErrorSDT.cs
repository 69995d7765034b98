/*
 * Holds the code and message that gamapirepositorycache's AddError fills; that procedure resolves
 * SdtErrorSDT to this type, not to the Oracle one.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>An error of the security API: its code and message.</summary>
	[XmlRoot(ElementName="ErrorSDT")]
	[XmlType(TypeName="ErrorSDT", Namespace="jalnora.security")]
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
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Code", gxTpr_Code, false);
			AddObjectProperty("Message", gxTpr_Message, false);
		}

		/// <summary>
		/// Code is a long, matching AddError's parameter; a fresh object has Code 0 and Message "".
		/// </summary>
		[XmlElement(ElementName="Code")]
		public long gxTpr_Code { get; set; }

		[XmlElement(ElementName="Message")]
		public string gxTpr_Message { get; set; } = "";
	}
}
