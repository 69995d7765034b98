/*
 * Holds one country of a repository: the repository id, the country id and name, and the date and
 * user of its creation and last update. ToJSON writes all seven members under their external
 * names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtRepositoryCountry_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="RepositoryCountry")]
	[XmlType(TypeName="RepositoryCountry", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepositoryCountry : GxSilentTrnSdt
	{
		public SdtRepositoryCountry( )
		{
		}

		/// <summary>
		/// Stores the context and the calling assembly; no business component is attached.
		/// </summary>
		public SdtRepositoryCountry( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is ignored; the members go out in declaration order.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("CountryId", gxTpr_Countryid, false);
			AddObjectProperty("CountryName", gxTpr_Countryname, false);
			AddObjectProperty("RepCountryCreDate", gxTpr_Repcountrycredate, false);
			AddObjectProperty("RepCountryCreUser", gxTpr_Repcountrycreuser, false);
			AddObjectProperty("RepCountryUpdDate", gxTpr_Repcountryupddate, false);
			AddObjectProperty("RepCountryUpdUser", gxTpr_Repcountryupduser, false);
		}

		/// <summary>
		/// RepId is an int defaulting to 0, while CountryId is a string defaulting to empty.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="CountryId")]
		public string gxTpr_Countryid { get; set; } = "";

		[XmlElement(ElementName="CountryName")]
		public string gxTpr_Countryname { get; set; } = "";

		/// <summary>
		/// The audit dates stay at DateTime.MinValue until set.
		/// </summary>
		[XmlElement(ElementName="RepCountryCreDate")]
		public DateTime gxTpr_Repcountrycredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RepCountryCreUser")]
		public string gxTpr_Repcountrycreuser { get; set; } = "";

		[XmlElement(ElementName="RepCountryUpdDate")]
		public DateTime gxTpr_Repcountryupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RepCountryUpdUser")]
		public string gxTpr_Repcountryupduser { get; set; } = "";
	}
}
