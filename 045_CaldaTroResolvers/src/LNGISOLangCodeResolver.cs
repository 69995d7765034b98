/*
 * Supplies the LNG language-code property: a default of "EN", a validity rule and a fixed list of
 * code and name pairs offered as choices. GetValues filters that list through IsValid, so a listed
 * choice only appears when the validity rule accepts it. Lookups from name to value and from value
 * to name both run through base-class helpers over the same list.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class LNGISOLangCodeResolver : LNGResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		/// <summary>
		/// This always succeeds and ignores the bag. "EN" is one of the codes in m_values.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "EN";
			return true;
		}
		#endregion
		#region IValidResolver Members
		/// <summary>
		/// Runs two base-class checks in order. It rejects a value that Compare reports equal to
		/// null, then one that TypedCompare reports equal to the empty string. Any other value
		/// passes, including a code that is absent from m_values.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (this.Compare(propertyBag, value, null)==0)
			{
				return false;
			}
			if (this.TypedCompare(propertyBag, value, "")==0)
			{
				return false;
			}
            return true;
		}
		#endregion
		#region IValuesResolver Members
		/// <summary>
		/// Static and readonly, so one array of two-letter upper-case codes, listed in code order
		/// and each paired with a display name, serves every instance.
		/// </summary>
		private readonly static ValuesItem[] m_values = new ValuesItem[] 
		{
	new ValuesItem("AA", "Afar"),
	new ValuesItem("AB", "Abkhazian"),
	new ValuesItem("AF", "Afrikaans"),
	new ValuesItem("AM", "Amharic"),
	new ValuesItem("AR", "Arabic"),
	new ValuesItem("AS", "Assamese"),
	new ValuesItem("AY", "Aymara"),
	new ValuesItem("AZ", "Azerbaijani"),
	new ValuesItem("BA", "Bashkir"),
	new ValuesItem("BE", "Byelorussian"),
	new ValuesItem("BG", "Bulgarian"),
	new ValuesItem("BH", "Bihari"),
	new ValuesItem("BI", "Bislama"),
	new ValuesItem("BN", "Bengali / Bangla"),
	new ValuesItem("BO", "Tibetan"),
	new ValuesItem("BR", "Breton"),
	new ValuesItem("CA", "Catalan"),
	new ValuesItem("CO", "Corsican"),
	new ValuesItem("CS", "Czech"),
	new ValuesItem("CY", "Welsh"),
	new ValuesItem("DA", "Danish"),
	new ValuesItem("DE", "German"),
	new ValuesItem("DZ", "Bhutani"),
	new ValuesItem("EL", "Greek"),
	new ValuesItem("EN", "English / American"),
	new ValuesItem("EO", "Esperanto"),
	new ValuesItem("ES", "Spanish"),
	new ValuesItem("ET", "Estonian"),
	new ValuesItem("EU", "Basque"),
	new ValuesItem("FA", "Persian"),
	new ValuesItem("FI", "Finnish"),
	new ValuesItem("FJ", "Fiji"),
	new ValuesItem("FO", "Faeroese"),
	new ValuesItem("FR", "French"),
	new ValuesItem("FY", "Frisian"),
	new ValuesItem("GA", "Irish"),
	new ValuesItem("GD", "Gaelic / Scots Gaelic"),
	new ValuesItem("GL", "Galician"),
	new ValuesItem("GN", "Guarani"),
	new ValuesItem("GU", "Gujarati"),
	new ValuesItem("HA", "Hausa"),
	new ValuesItem("HI", "Hindi"),
	new ValuesItem("HR", "Croatian"),
	new ValuesItem("HU", "Hungarian"),
	new ValuesItem("HY", "Armenian"),
	new ValuesItem("IA", "Interlingua"),
	new ValuesItem("IE", "Interlingue"),
	new ValuesItem("IK", "Inupiak"),
	new ValuesItem("IN", "Indonesian"),
	new ValuesItem("IS", "Icelandic"),
	new ValuesItem("IT", "Italian"),
	new ValuesItem("IW", "Hebrew"),
	new ValuesItem("JA", "Japanese"),
	new ValuesItem("JI", "Yiddish"),
	new ValuesItem("JW", "Javanese"),
	new ValuesItem("KA", "Georgian"),
	new ValuesItem("KK", "Kazakh"),
	new ValuesItem("KL", "Greenlandic"),
	new ValuesItem("KM", "Cambodian"),
	new ValuesItem("KN", "Kannada"),
	new ValuesItem("KO", "Korean"),
	new ValuesItem("KS", "Kashmiri"),
	new ValuesItem("KU", "Kurdish"),
	new ValuesItem("KY", "Kirghiz"),
	new ValuesItem("LA", "Latin"),
	new ValuesItem("LN", "Lingala"),
	new ValuesItem("LO", "Laothian"),
	new ValuesItem("LT", "Lithuanian"),
	new ValuesItem("LV", "Latvian / Lettish"),
	new ValuesItem("MG", "Malagasy"),
	new ValuesItem("MI", "Maori"),
	new ValuesItem("MK", "Macedonian"),
	new ValuesItem("ML", "Malayalam"),
	new ValuesItem("MN", "Mongolian"),
	new ValuesItem("MO", "Moldavian"),
	new ValuesItem("MR", "Marathi"),
	new ValuesItem("MS", "Malay"),
	new ValuesItem("MT", "Maltese"),
	new ValuesItem("MY", "Burmese"),
	new ValuesItem("NA", "Nauru"),
	new ValuesItem("NE", "Nepali"),
	new ValuesItem("NL", "Dutch"),
	new ValuesItem("NO", "Norwegian"),
	new ValuesItem("OC", "Occitan"),
	new ValuesItem("OM", "Oromo / Afan"),
	new ValuesItem("OR", "Oriya"),
	new ValuesItem("PA", "Punjabi"),
	new ValuesItem("PL", "Polish"),
	new ValuesItem("PS", "Pashto / Pushto"),
	new ValuesItem("PT", "Portuguese"),
	new ValuesItem("QU", "Quechua"),
	new ValuesItem("RM", "Rhaeto-Romance"),
	new ValuesItem("RN", "Kirundi"),
	new ValuesItem("RO", "Romanian"),
	new ValuesItem("RU", "Russian"),
	new ValuesItem("RW", "Kinyarwanda"),
	new ValuesItem("SA", "Sanskrit"),
	new ValuesItem("SD", "Sindhi"),
	new ValuesItem("SG", "Sangro"),
	new ValuesItem("SH", "Serbo-Croatian"),
	new ValuesItem("SI", "Singhalese"),
	new ValuesItem("SK", "Slovak"),
	new ValuesItem("SL", "Slovenian"),
	new ValuesItem("SM", "Samoan"),
	new ValuesItem("SN", "Shona"),
	new ValuesItem("SO", "Somali"),
	new ValuesItem("SQ", "Albanian"),
	new ValuesItem("SR", "Serbian"),
	new ValuesItem("SS", "Siswati"),
	new ValuesItem("ST", "Sesotho"),
	new ValuesItem("SU", "Sudanese"),
	new ValuesItem("SV", "Swedish"),
	new ValuesItem("SW", "Swahili"),
	new ValuesItem("TA", "Tamil"),
	new ValuesItem("TE", "Tegulu"),
	new ValuesItem("TG", "Tajik"),
	new ValuesItem("TH", "Thai"),
	new ValuesItem("TI", "Tigrinya"),
	new ValuesItem("TK", "Turkmen"),
	new ValuesItem("TL", "Tagalog"),
	new ValuesItem("TN", "Setswana"),
	new ValuesItem("TO", "Tonga"),
	new ValuesItem("TR", "Turkish"),
	new ValuesItem("TS", "Tsonga"),
	new ValuesItem("TT", "Tatar"),
	new ValuesItem("TW", "Twi"),
	new ValuesItem("UK", "Ukrainian"),
	new ValuesItem("UR", "Urdu"),
	new ValuesItem("UZ", "Uzbek"),
	new ValuesItem("VI", "Vietnamese"),
	new ValuesItem("VO", "Volapuk"),
	new ValuesItem("WO", "Wolof"),
	new ValuesItem("XH", "Xhosa"),
	new ValuesItem("YO", "Yoruba"),
	new ValuesItem("ZH", "Chinese"),
	new ValuesItem("ZU", "Zulu"),
		};

		/// <summary>
		/// Returns the entries of m_values whose Value passes IsValid for this bag. For example,
		/// the "FR" entry is offered unless the base comparisons equate "FR" with null or the empty
		/// string.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{

		    // The anonymous delegate captures propertyBag, so every entry is checked against the
		    // same bag.
		    return Where<ValuesItem>(m_values, delegate(ValuesItem v)
			{
				return this.IsValid(propertyBag, v.Value);
			});
		}
		#endregion
		#region IValuesNameResolver Members

		/// <summary>
		/// Maps a display name back to its code through the base GetValue over m_values; for
		/// example, the entry named "German" carries the value "DE". GetValue decides what an
		/// unknown name yields.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		#endregion

		#region IValuesCodedByNameResolver Members

		/// <summary>
		/// The reverse of GetValueFromName: the base GetName looks up a value such as "JA" in
		/// m_values, whose matching entry is named "Japanese".
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}
		#endregion

		#region INonExclusiveValuesSupportedResolver Members

		/// <summary>
		/// This returns false for every call; it reads no state.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

	#region IDependentResolver Members

		/// <summary>
		/// Returns null, unlike LNGDescriptionResolver, which lists Name.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

	#endregion
	}
}
