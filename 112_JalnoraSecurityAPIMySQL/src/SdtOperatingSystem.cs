/*
 * Holds one operating system entry: a short numeric id, a description, a version string, and the
 * date and user of its creation and last update. ToJSON writes these seven members under their
 * external names, and no business component is attached.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtOperatingSystem_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="OperatingSystem")]
	[XmlType(TypeName="OperatingSystem", Namespace="jalnora.security")]
	[Serializable]
	public class SdtOperatingSystem : GxSilentTrnSdt
	{
		public SdtOperatingSystem( )
		{
		}

		public SdtOperatingSystem( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the order matches the declarations.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("OpeSysId", gxTpr_Opesysid, false);
			AddObjectProperty("OpeSysDsc", gxTpr_Opesysdsc, false);
			AddObjectProperty("OpeSysVer", gxTpr_Opesysver, false);
			AddObjectProperty("OpeSysCreDate", gxTpr_Opesyscredate, false);
			AddObjectProperty("OpeSysCreUser", gxTpr_Opesyscreuser, false);
			AddObjectProperty("OpeSysUpdDate", gxTpr_Opesysupddate, false);
			AddObjectProperty("OpeSysUpdUser", gxTpr_Opesysupduser, false);
		}

		/// <summary>
		/// The id is a short, so it holds values from -32768 to 32767 and defaults to 0.
		/// </summary>
		[XmlElement(ElementName="OpeSysId")]
		public short gxTpr_Opesysid { get; set; }

		[XmlElement(ElementName="OpeSysDsc")]
		public string gxTpr_Opesysdsc { get; set; } = "";

		[XmlElement(ElementName="OpeSysVer")]
		public string gxTpr_Opesysver { get; set; } = "";

		/// <summary>
		/// The creation and update dates stay at DateTime.MinValue until set.
		/// </summary>
		[XmlElement(ElementName="OpeSysCreDate")]
		public DateTime gxTpr_Opesyscredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="OpeSysCreUser")]
		public string gxTpr_Opesyscreuser { get; set; } = "";

		[XmlElement(ElementName="OpeSysUpdDate")]
		public DateTime gxTpr_Opesysupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="OpeSysUpdUser")]
		public string gxTpr_Opesysupduser { get; set; } = "";
	}
}
