/*
 * Holds one application type as flat values: an int repository id, a long type id, a GUID, a name
 * and description, and creation and update audit fields. ToJSON writes all nine under the names
 * its XmlElement attributes also use for XML.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAppType_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AppType")]
	[XmlType(TypeName="AppType", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppType : GxSilentTrnSdt
	{
		public SdtAppType( )
		{
		}

		public SdtAppType( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is never read, so there is no state block even though the base is
		/// GxSilentTrnSdt.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypeGUID", gxTpr_Apptypeguid, false);
			AddObjectProperty("AppTypeName", gxTpr_Apptypename, false);
			AddObjectProperty("AppTypeDsc", gxTpr_Apptypedsc, false);
			AddObjectProperty("AppTypeCreDate", gxTpr_Apptypecredate, false);
			AddObjectProperty("AppTypeCreUser", gxTpr_Apptypecreuser, false);
			AddObjectProperty("AppTypeUpdDate", gxTpr_Apptypeupddate, false);
			AddObjectProperty("AppTypeUpdUser", gxTpr_Apptypeupduser, false);
		}

		/// <summary>
		/// RepId and AppTypeId start at zero until set.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		/// <summary>
		/// The GUID is kept as a string; nothing here checks its format.
		/// </summary>
		[XmlElement(ElementName="AppTypeGUID")]
		public string gxTpr_Apptypeguid { get; set; } = "";

		[XmlElement(ElementName="AppTypeName")]
		public string gxTpr_Apptypename { get; set; } = "";

		[XmlElement(ElementName="AppTypeDsc")]
		public string gxTpr_Apptypedsc { get; set; } = "";

		/// <summary>
		/// Audit dates start at DateTime.MinValue and users at an empty string, so an unset record
		/// still yields a value for every field.
		/// </summary>
		[XmlElement(ElementName="AppTypeCreDate")]
		public DateTime gxTpr_Apptypecredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypeCreUser")]
		public string gxTpr_Apptypecreuser { get; set; } = "";

		[XmlElement(ElementName="AppTypeUpdDate")]
		public DateTime gxTpr_Apptypeupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypeUpdUser")]
		public string gxTpr_Apptypeupduser { get; set; } = "";
	}
}
