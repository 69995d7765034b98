/*
 * Holds one parent-child link between two application permissions, scoped by an int RepId and a
 * long AppId. The permission ends are kept as strings, alongside creation and update audit fields.
 * Although it derives from GxSilentTrnSdt, its ToJSON writes only these eight values, with no
 * state block.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAppPrmMemPrm_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AppPrmMemPrm")]
	[XmlType(TypeName="AppPrmMemPrm", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppPrmMemPrm : GxSilentTrnSdt
	{
		public SdtAppPrmMemPrm( )
		{
		}

		public SdtAppPrmMemPrm( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored here, so even a request for state yields the eight plain values
		/// in declaration order.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppId", gxTpr_Appid, false);
			AddObjectProperty("AppPrmMemPrmParent", gxTpr_Appprmmemprmparent, false);
			AddObjectProperty("AppPrmMemPrmChild", gxTpr_Appprmmemprmchild, false);
			AddObjectProperty("AppPrmMemPrmCreDate", gxTpr_Appprmmemprmcredate, false);
			AddObjectProperty("AppPrmMemPrmCreUser", gxTpr_Appprmmemprmcreuser, false);
			AddObjectProperty("AppPrmMemPrmUpdDate", gxTpr_Appprmmemprmupddate, false);
			AddObjectProperty("AppPrmMemPrmUpdUser", gxTpr_Appprmmemprmupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppId")]
		public long gxTpr_Appid { get; set; }

		/// <summary>
		/// Parent and child are strings here, unlike the long parent and child ids in
		/// SdtAppTypePrmMemPrm.
		/// </summary>
		[XmlElement(ElementName="AppPrmMemPrmParent")]
		public string gxTpr_Appprmmemprmparent { get; set; } = "";

		[XmlElement(ElementName="AppPrmMemPrmChild")]
		public string gxTpr_Appprmmemprmchild { get; set; } = "";

		/// <summary>
		/// Dates default to DateTime.MinValue and user names to empty strings, so an unfilled
		/// record carries those values rather than nulls.
		/// </summary>
		[XmlElement(ElementName="AppPrmMemPrmCreDate")]
		public DateTime gxTpr_Appprmmemprmcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmMemPrmCreUser")]
		public string gxTpr_Appprmmemprmcreuser { get; set; } = "";

		[XmlElement(ElementName="AppPrmMemPrmUpdDate")]
		public DateTime gxTpr_Appprmmemprmupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmMemPrmUpdUser")]
		public string gxTpr_Appprmmemprmupduser { get; set; } = "";
	}
}
