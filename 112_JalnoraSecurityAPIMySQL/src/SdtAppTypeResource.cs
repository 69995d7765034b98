/*
 * Holds one resource defined for an application type, keyed by repository, type and resource ids,
 * with a GUID, a name, a description and audit fields. ToJSON writes those ten values under the
 * names its XmlElement attributes give for XML. Callers set the properties directly; no validation
 * happens here.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAppTypeResource_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AppTypeResource")]
	[XmlType(TypeName="AppTypeResource", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppTypeResource : GxSilentTrnSdt
	{
		public SdtAppTypeResource( )
		{
		}

		/// <summary>
		/// Keeps the given context and the calling assembly, both in members of the base class.
		/// </summary>
		public SdtAppTypeResource( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Ignores includeState; the same ten entries come out in declaration order.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypeResId", gxTpr_Apptyperesid, false);
			AddObjectProperty("AppTypeResGUID", gxTpr_Apptyperesguid, false);
			AddObjectProperty("AppTypeResName", gxTpr_Apptyperesname, false);
			AddObjectProperty("AppTypeResDsc", gxTpr_Apptyperesdsc, false);
			AddObjectProperty("AppTypeResCreDate", gxTpr_Apptyperescredate, false);
			AddObjectProperty("AppTypeResCreUser", gxTpr_Apptyperescreuser, false);
			AddObjectProperty("AppTypeResUpdDate", gxTpr_Apptyperesupddate, false);
			AddObjectProperty("AppTypeResUpdUser", gxTpr_Apptyperesupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		/// <summary>
		/// A long resource id, zero until set, like the type id above it.
		/// </summary>
		[XmlElement(ElementName="AppTypeResId")]
		public long gxTpr_Apptyperesid { get; set; }

		/// <summary>
		/// The GUID, name and description start as empty strings, so none is null on a fresh
		/// record.
		/// </summary>
		[XmlElement(ElementName="AppTypeResGUID")]
		public string gxTpr_Apptyperesguid { get; set; } = "";

		[XmlElement(ElementName="AppTypeResName")]
		public string gxTpr_Apptyperesname { get; set; } = "";

		[XmlElement(ElementName="AppTypeResDsc")]
		public string gxTpr_Apptyperesdsc { get; set; } = "";

		[XmlElement(ElementName="AppTypeResCreDate")]
		public DateTime gxTpr_Apptyperescredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypeResCreUser")]
		public string gxTpr_Apptyperescreuser { get; set; } = "";

		[XmlElement(ElementName="AppTypeResUpdDate")]
		public DateTime gxTpr_Apptyperesupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypeResUpdUser")]
		public string gxTpr_Apptyperesupduser { get; set; } = "";
	}
}
