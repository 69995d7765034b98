/*
 * Holds one action defined for an application type, keyed by repository, type and action ids, with
 * a GUID, a name, a description and audit fields. ToJSON writes the ten values in declaration
 * order under the same names used for XML. There is no logic beyond the property defaults and this
 * fixed serialization.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAppTypeAction_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AppTypeAction")]
	[XmlType(TypeName="AppTypeAction", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppTypeAction : GxSilentTrnSdt
	{
		public SdtAppTypeAction( )
		{
		}

		public SdtAppTypeAction( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// The includeState flag has no effect; the same ten entries are written either way.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypeActId", gxTpr_Apptypeactid, false);
			AddObjectProperty("AppTypeActGUID", gxTpr_Apptypeactguid, false);
			AddObjectProperty("AppTypeActName", gxTpr_Apptypeactname, false);
			AddObjectProperty("AppTypeActDsc", gxTpr_Apptypeactdsc, false);
			AddObjectProperty("AppTypeActCreDate", gxTpr_Apptypeactcredate, false);
			AddObjectProperty("AppTypeActCreUser", gxTpr_Apptypeactcreuser, false);
			AddObjectProperty("AppTypeActUpdDate", gxTpr_Apptypeactupddate, false);
			AddObjectProperty("AppTypeActUpdUser", gxTpr_Apptypeactupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		/// <summary>
		/// AppTypeId and AppTypeActId are both long and start at zero until set.
		/// </summary>
		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		[XmlElement(ElementName="AppTypeActId")]
		public long gxTpr_Apptypeactid { get; set; }

		/// <summary>
		/// String members default to empty strings and stay non-null unless a caller assigns null.
		/// </summary>
		[XmlElement(ElementName="AppTypeActGUID")]
		public string gxTpr_Apptypeactguid { get; set; } = "";

		[XmlElement(ElementName="AppTypeActName")]
		public string gxTpr_Apptypeactname { get; set; } = "";

		[XmlElement(ElementName="AppTypeActDsc")]
		public string gxTpr_Apptypeactdsc { get; set; } = "";

		/// <summary>
		/// Dates start at DateTime.MinValue, which is what JSON receives when no date was set.
		/// </summary>
		[XmlElement(ElementName="AppTypeActCreDate")]
		public DateTime gxTpr_Apptypeactcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypeActCreUser")]
		public string gxTpr_Apptypeactcreuser { get; set; } = "";

		[XmlElement(ElementName="AppTypeActUpdDate")]
		public DateTime gxTpr_Apptypeactupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppTypeActUpdUser")]
		public string gxTpr_Apptypeactupduser { get; set; } = "";
	}
}
