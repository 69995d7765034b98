/*
 * Carries one name and value pair of additional parameters as two strings, keyed GAMAddParId and
 * GAMAddParValue in both XML and JSON. Each starts as an empty string, so an unset pair serializes
 * as two empty texts rather than nulls.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The WSAdditionalParametersSDT_Item structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="WSAdditionalParametersSDT_Item")]
	[XmlType(TypeName="WSAdditionalParametersSDT_Item", Namespace="GAM")]
	[Serializable]
	public class SdtWSAdditionalParametersSDT_Item : GxUserType
	{
		public SdtWSAdditionalParametersSDT_Item( )
		{
		}

		/// <summary>
		/// Stores the context, then captures the calling assembly, before initialize runs.
		/// </summary>
		public SdtWSAdditionalParametersSDT_Item( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GAMAddParId", gxTpr_Gamaddparid, false);
			AddObjectProperty("GAMAddParValue", gxTpr_Gamaddparvalue, false);
		}

		[XmlElement(ElementName="GAMAddParId")]
		public string gxTpr_Gamaddparid { get; set; } = "";

		[XmlElement(ElementName="GAMAddParValue")]
		public string gxTpr_Gamaddparvalue { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
