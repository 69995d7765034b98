/*
 * Country record derived from GxSilentTrnSdt rather than GxUserType, with an id, a name, a
 * Country_iso_3 string, audit fields and a list of SdtCountry_Language items under Lng. Only the
 * Lng list is lazy, and it is left out of XML and written by ToJSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtCountry_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="Country")]
	[XmlType(TypeName="Country", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCountry : GxSilentTrnSdt
	{
		public SdtCountry( )
		{
		}

		/// <summary>
		/// Stores the context that the Lng getter passes to the collection it creates.
		/// </summary>
		public SdtCountry( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Every key except Lng carries the Country prefix used by the members, and includeState is
		/// not read.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("CountryId", gxTpr_Countryid, false);
			AddObjectProperty("CountryName", gxTpr_Countryname, false);
			AddObjectProperty("Country_iso_3", gxTpr_Country_iso_3, false);
			AddObjectProperty("Lng", gxTpr_Lng, false);
			AddObjectProperty("CountryCreDate", gxTpr_Countrycredate, false);
			AddObjectProperty("CountryCreUser", gxTpr_Countrycreuser, false);
			AddObjectProperty("CountryUpdDate", gxTpr_Countryupddate, false);
			AddObjectProperty("CountryUpdUser", gxTpr_Countryupduser, false);
		}

		[XmlElement(ElementName="CountryId")]
		public string gxTpr_Countryid { get; set; } = "";

		[XmlElement(ElementName="CountryName")]
		public string gxTpr_Countryname { get; set; } = "";

		[XmlElement(ElementName="Country_iso_3")]
		public string gxTpr_Country_iso_3 { get; set; } = "";

		/// <summary>
		/// XmlSerializer skips Lng, and the getter creates an empty Country_Language collection on
		/// first read, so it is never null.
		/// </summary>
		[XmlIgnore]
		public GXBaseCollection<SdtCountry_Language> gxTpr_Lng
		{
			get { return gxTv_Lng ?? (gxTv_Lng = new GXBaseCollection<SdtCountry_Language>( context, "Country_Language", "jalnora.security")); }
			set { gxTv_Lng = value; }
		}
		private GXBaseCollection<SdtCountry_Language> gxTv_Lng ;

		/// <summary>
		/// Creation and update dates keep DateTime.MinValue until assigned.
		/// </summary>
		[XmlElement(ElementName="CountryCreDate")]
		public DateTime gxTpr_Countrycredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="CountryCreUser")]
		public string gxTpr_Countrycreuser { get; set; } = "";

		[XmlElement(ElementName="CountryUpdDate")]
		public DateTime gxTpr_Countryupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="CountryUpdUser")]
		public string gxTpr_Countryupduser { get; set; } = "";
	}
}
