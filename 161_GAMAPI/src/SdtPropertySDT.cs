/*
 * Holds three strings, Id, Token and Value, mapped to XML as PropertySDT in the GAM namespace and
 * to JSON under the same names in that order. All three start empty, and since the object does
 * nothing beyond storage, it places no rule on their content.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The PropertySDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="PropertySDT")]
	[XmlType(TypeName="PropertySDT", Namespace="GAM")]
	[Serializable]
	public class SdtPropertySDT : GxUserType
	{
		public SdtPropertySDT( )
		{
		}

		public SdtPropertySDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Token", gxTpr_Token, false);
			AddObjectProperty("Value", gxTpr_Value, false);
		}

		[XmlElement(ElementName="Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName="Token")]
		public string gxTpr_Token { get; set; } = "";

		[XmlElement(ElementName="Value")]
		public string gxTpr_Value { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
