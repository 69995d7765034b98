namespace CaldaTro.Common
{
	using System.Resources;
	using Jalnora.Common;
	using Jalnora.Common.Properties;


	/// <summary>
	///class for localization of resources in namespace CaldaTro.Common
	/// </summary>
	public partial class Properties
	{
		/// <summary>
		///LNG localization resources
		/// </summary>
		public partial class LNG
		{
			#region IsoLanguageCode_Enum
			/// <summary>
			///Possible values for the [Language Code] property of a Language
			/// </summary>
			public enum IsoLanguageCode_Enum
			{
				/// <summary>
				///Afar
				/// </summary>
				[EnumerationValue("AA")]
				Afar,
				/// <summary>
				///Abkhazian
				/// </summary>
				[EnumerationValue("AB")]
				Abkhazian,
				/// <summary>
				///Afrikaans
				/// </summary>
				[EnumerationValue("AF")]
				Afrikaans,
				/// <summary>
				///Amharic
				/// </summary>
				[EnumerationValue("AM")]
				Amharic,
				/// <summary>
				///Arabic
				/// </summary>
				[EnumerationValue("AR")]
				Arabic,
				/// <summary>
				///Assamese
				/// </summary>
				[EnumerationValue("AS")]
				Assamese,
				/// <summary>
				///Aymara
				/// </summary>
				[EnumerationValue("AY")]
				Aymara,
				/// <summary>
				///Azerbaijani
				/// </summary>
				[EnumerationValue("AZ")]
				Azerbaijani,
				/// <summary>
				///Bashkir
				/// </summary>
				[EnumerationValue("BA")]
				Bashkir,
				/// <summary>
				///Byelorussian
				/// </summary>
				[EnumerationValue("BE")]
				Byelorussian,
				/// <summary>
				///Bulgarian
				/// </summary>
				[EnumerationValue("BG")]
				Bulgarian,
				/// <summary>
				///Bihari
				/// </summary>
				[EnumerationValue("BH")]
				Bihari,
				/// <summary>
				///Bislama
				/// </summary>
				[EnumerationValue("BI")]
				Bislama,
				/// <summary>
				///BengaliBangla
				/// </summary>
				[EnumerationValue("BN")]
				BengaliBangla,
				/// <summary>
				///Tibetan
				/// </summary>
				[EnumerationValue("BO")]
				Tibetan,
				/// <summary>
				///Breton
				/// </summary>
				[EnumerationValue("BR")]
				Breton,
				/// <summary>
				///Catalan
				/// </summary>
				[EnumerationValue("CA")]
				Catalan,
				/// <summary>
				///Corsican
				/// </summary>
				[EnumerationValue("CO")]
				Corsican,
				/// <summary>
				///Czech
				/// </summary>
				[EnumerationValue("CS")]
				Czech,
				/// <summary>
				///Welsh
				/// </summary>
				[EnumerationValue("CY")]
				Welsh,
				/// <summary>
				///Danish
				/// </summary>
				[EnumerationValue("DA")]
				Danish,
				/// <summary>
				///German
				/// </summary>
				[EnumerationValue("DE")]
				German,
				/// <summary>
				///Bhutani
				/// </summary>
				[EnumerationValue("DZ")]
				Bhutani,
				/// <summary>
				///Greek
				/// </summary>
				[EnumerationValue("EL")]
				Greek,
				/// <summary>
				///EnglishAmerican
				/// </summary>
				[EnumerationValue("EN")]
				EnglishAmerican,
				/// <summary>
				///Esperanto
				/// </summary>
				[EnumerationValue("EO")]
				Esperanto,
				/// <summary>
				///Spanish
				/// </summary>
				[EnumerationValue("ES")]
				Spanish,
				/// <summary>
				///Estonian
				/// </summary>
				[EnumerationValue("ET")]
				Estonian,
				/// <summary>
				///Basque
				/// </summary>
				[EnumerationValue("EU")]
				Basque,
				/// <summary>
				///Persian
				/// </summary>
				[EnumerationValue("FA")]
				Persian,
				/// <summary>
				///Finnish
				/// </summary>
				[EnumerationValue("FI")]
				Finnish,
				/// <summary>
				///Fiji
				/// </summary>
				[EnumerationValue("FJ")]
				Fiji,
				/// <summary>
				///Faeroese
				/// </summary>
				[EnumerationValue("FO")]
				Faeroese,
				/// <summary>
				///French
				/// </summary>
				[EnumerationValue("FR")]
				French,
				/// <summary>
				///Frisian
				/// </summary>
				[EnumerationValue("FY")]
				Frisian,
				/// <summary>
				///Irish
				/// </summary>
				[EnumerationValue("GA")]
				Irish,
				/// <summary>
				///GaelicScotsGaelic
				/// </summary>
				[EnumerationValue("GD")]
				GaelicScotsGaelic,
				/// <summary>
				///Galician
				/// </summary>
				[EnumerationValue("GL")]
				Galician,
				/// <summary>
				///Guarani
				/// </summary>
				[EnumerationValue("GN")]
				Guarani,
				/// <summary>
				///Gujarati
				/// </summary>
				[EnumerationValue("GU")]
				Gujarati,
				/// <summary>
				///Hausa
				/// </summary>
				[EnumerationValue("HA")]
				Hausa,
				/// <summary>
				///Hindi
				/// </summary>
				[EnumerationValue("HI")]
				Hindi,
				/// <summary>
				///Croatian
				/// </summary>
				[EnumerationValue("HR")]
				Croatian,
				/// <summary>
				///Hungarian
				/// </summary>
				[EnumerationValue("HU")]
				Hungarian,
				/// <summary>
				///Armenian
				/// </summary>
				[EnumerationValue("HY")]
				Armenian,
				/// <summary>
				///Interlingua
				/// </summary>
				[EnumerationValue("IA")]
				Interlingua,
				/// <summary>
				///Interlingue
				/// </summary>
				[EnumerationValue("IE")]
				Interlingue,
				/// <summary>
				///Inupiak
				/// </summary>
				[EnumerationValue("IK")]
				Inupiak,
				/// <summary>
				///Indonesian
				/// </summary>
				[EnumerationValue("IN")]
				Indonesian,
				/// <summary>
				///Icelandic
				/// </summary>
				[EnumerationValue("IS")]
				Icelandic,
				/// <summary>
				///Italian
				/// </summary>
				[EnumerationValue("IT")]
				Italian,
				/// <summary>
				///Hebrew
				/// </summary>
				[EnumerationValue("IW")]
				Hebrew,
				/// <summary>
				///Japanese
				/// </summary>
				[EnumerationValue("JA")]
				Japanese,
				/// <summary>
				///Yiddish
				/// </summary>
				[EnumerationValue("JI")]
				Yiddish,
				/// <summary>
				///Javanese
				/// </summary>
				[EnumerationValue("JW")]
				Javanese,
				/// <summary>
				///Georgian
				/// </summary>
				[EnumerationValue("KA")]
				Georgian,
				/// <summary>
				///Kazakh
				/// </summary>
				[EnumerationValue("KK")]
				Kazakh,
				/// <summary>
				///Greenlandic
				/// </summary>
				[EnumerationValue("KL")]
				Greenlandic,
				/// <summary>
				///Cambodian
				/// </summary>
				[EnumerationValue("KM")]
				Cambodian,
				/// <summary>
				///Kannada
				/// </summary>
				[EnumerationValue("KN")]
				Kannada,
				/// <summary>
				///Korean
				/// </summary>
				[EnumerationValue("KO")]
				Korean,
				/// <summary>
				///Kashmiri
				/// </summary>
				[EnumerationValue("KS")]
				Kashmiri,
				/// <summary>
				///Kurdish
				/// </summary>
				[EnumerationValue("KU")]
				Kurdish,
				/// <summary>
				///Kirghiz
				/// </summary>
				[EnumerationValue("KY")]
				Kirghiz,
				/// <summary>
				///Latin
				/// </summary>
				[EnumerationValue("LA")]
				Latin,
				/// <summary>
				///Lingala
				/// </summary>
				[EnumerationValue("LN")]
				Lingala,
				/// <summary>
				///Laothian
				/// </summary>
				[EnumerationValue("LO")]
				Laothian,
				/// <summary>
				///Lithuanian
				/// </summary>
				[EnumerationValue("LT")]
				Lithuanian,
				/// <summary>
				///LatvianLettish
				/// </summary>
				[EnumerationValue("LV")]
				LatvianLettish,
				/// <summary>
				///Malagasy
				/// </summary>
				[EnumerationValue("MG")]
				Malagasy,
				/// <summary>
				///Maori
				/// </summary>
				[EnumerationValue("MI")]
				Maori,
				/// <summary>
				///Macedonian
				/// </summary>
				[EnumerationValue("MK")]
				Macedonian,
				/// <summary>
				///Malayalam
				/// </summary>
				[EnumerationValue("ML")]
				Malayalam,
				/// <summary>
				///Mongolian
				/// </summary>
				[EnumerationValue("MN")]
				Mongolian,
				/// <summary>
				///Moldavian
				/// </summary>
				[EnumerationValue("MO")]
				Moldavian,
				/// <summary>
				///Marathi
				/// </summary>
				[EnumerationValue("MR")]
				Marathi,
				/// <summary>
				///Malay
				/// </summary>
				[EnumerationValue("MS")]
				Malay,
				/// <summary>
				///Maltese
				/// </summary>
				[EnumerationValue("MT")]
				Maltese,
				/// <summary>
				///Burmese
				/// </summary>
				[EnumerationValue("MY")]
				Burmese,
				/// <summary>
				///Nauru
				/// </summary>
				[EnumerationValue("NA")]
				Nauru,
				/// <summary>
				///Nepali
				/// </summary>
				[EnumerationValue("NE")]
				Nepali,
				/// <summary>
				///Dutch
				/// </summary>
				[EnumerationValue("NL")]
				Dutch,
				/// <summary>
				///Norwegian
				/// </summary>
				[EnumerationValue("NO")]
				Norwegian,
				/// <summary>
				///Occitan
				/// </summary>
				[EnumerationValue("OC")]
				Occitan,
				/// <summary>
				///OromoAfan
				/// </summary>
				[EnumerationValue("OM")]
				OromoAfan,
				/// <summary>
				///Oriya
				/// </summary>
				[EnumerationValue("OR")]
				Oriya,
				/// <summary>
				///Punjabi
				/// </summary>
				[EnumerationValue("PA")]
				Punjabi,
				/// <summary>
				///Polish
				/// </summary>
				[EnumerationValue("PL")]
				Polish,
				/// <summary>
				///PashtoPushto
				/// </summary>
				[EnumerationValue("PS")]
				PashtoPushto,
				/// <summary>
				///Portuguese
				/// </summary>
				[EnumerationValue("PT")]
				Portuguese,
				/// <summary>
				///Quechua
				/// </summary>
				[EnumerationValue("QU")]
				Quechua,
				/// <summary>
				///RhaetoRomance
				/// </summary>
				[EnumerationValue("RM")]
				RhaetoRomance,
				/// <summary>
				///Kirundi
				/// </summary>
				[EnumerationValue("RN")]
				Kirundi,
				/// <summary>
				///Romanian
				/// </summary>
				[EnumerationValue("RO")]
				Romanian,
				/// <summary>
				///Russian
				/// </summary>
				[EnumerationValue("RU")]
				Russian,
				/// <summary>
				///Kinyarwanda
				/// </summary>
				[EnumerationValue("RW")]
				Kinyarwanda,
				/// <summary>
				///Sanskrit
				/// </summary>
				[EnumerationValue("SA")]
				Sanskrit,
				/// <summary>
				///Sindhi
				/// </summary>
				[EnumerationValue("SD")]
				Sindhi,
				/// <summary>
				///Sangro
				/// </summary>
				[EnumerationValue("SG")]
				Sangro,
				/// <summary>
				///SerboCroatian
				/// </summary>
				[EnumerationValue("SH")]
				SerboCroatian,
				/// <summary>
				///Singhalese
				/// </summary>
				[EnumerationValue("SI")]
				Singhalese,
				/// <summary>
				///Slovak
				/// </summary>
				[EnumerationValue("SK")]
				Slovak,
				/// <summary>
				///Slovenian
				/// </summary>
				[EnumerationValue("SL")]
				Slovenian,
				/// <summary>
				///Samoan
				/// </summary>
				[EnumerationValue("SM")]
				Samoan,
				/// <summary>
				///Shona
				/// </summary>
				[EnumerationValue("SN")]
				Shona,
				/// <summary>
				///Somali
				/// </summary>
				[EnumerationValue("SO")]
				Somali,
				/// <summary>
				///Albanian
				/// </summary>
				[EnumerationValue("SQ")]
				Albanian,
				/// <summary>
				///Serbian
				/// </summary>
				[EnumerationValue("SR")]
				Serbian,
				/// <summary>
				///Siswati
				/// </summary>
				[EnumerationValue("SS")]
				Siswati,
				/// <summary>
				///Sesotho
				/// </summary>
				[EnumerationValue("ST")]
				Sesotho,
				/// <summary>
				///Sudanese
				/// </summary>
				[EnumerationValue("SU")]
				Sudanese,
				/// <summary>
				///Swedish
				/// </summary>
				[EnumerationValue("SV")]
				Swedish,
				/// <summary>
				///Swahili
				/// </summary>
				[EnumerationValue("SW")]
				Swahili,
				/// <summary>
				///Tamil
				/// </summary>
				[EnumerationValue("TA")]
				Tamil,
				/// <summary>
				///Tegulu
				/// </summary>
				[EnumerationValue("TE")]
				Tegulu,
				/// <summary>
				///Tajik
				/// </summary>
				[EnumerationValue("TG")]
				Tajik,
				/// <summary>
				///Thai
				/// </summary>
				[EnumerationValue("TH")]
				Thai,
				/// <summary>
				///Tigrinya
				/// </summary>
				[EnumerationValue("TI")]
				Tigrinya,
				/// <summary>
				///Turkmen
				/// </summary>
				[EnumerationValue("TK")]
				Turkmen,
				/// <summary>
				///Tagalog
				/// </summary>
				[EnumerationValue("TL")]
				Tagalog,
				/// <summary>
				///Setswana
				/// </summary>
				[EnumerationValue("TN")]
				Setswana,
				/// <summary>
				///Tonga
				/// </summary>
				[EnumerationValue("TO")]
				Tonga,
				/// <summary>
				///Turkish
				/// </summary>
				[EnumerationValue("TR")]
				Turkish,
				/// <summary>
				///Tsonga
				/// </summary>
				[EnumerationValue("TS")]
				Tsonga,
				/// <summary>
				///Tatar
				/// </summary>
				[EnumerationValue("TT")]
				Tatar,
				/// <summary>
				///Twi
				/// </summary>
				[EnumerationValue("TW")]
				Twi,
				/// <summary>
				///Ukrainian
				/// </summary>
				[EnumerationValue("UK")]
				Ukrainian,
				/// <summary>
				///Urdu
				/// </summary>
				[EnumerationValue("UR")]
				Urdu,
				/// <summary>
				///Uzbek
				/// </summary>
				[EnumerationValue("UZ")]
				Uzbek,
				/// <summary>
				///Vietnamese
				/// </summary>
				[EnumerationValue("VI")]
				Vietnamese,
				/// <summary>
				///Volapuk
				/// </summary>
				[EnumerationValue("VO")]
				Volapuk,
				/// <summary>
				///Wolof
				/// </summary>
				[EnumerationValue("WO")]
				Wolof,
				/// <summary>
				///Xhosa
				/// </summary>
				[EnumerationValue("XH")]
				Xhosa,
				/// <summary>
				///Yoruba
				/// </summary>
				[EnumerationValue("YO")]
				Yoruba,
				/// <summary>
				///Chinese
				/// </summary>
				[EnumerationValue("ZH")]
				Chinese,
				/// <summary>
				///Zulu
				/// </summary>
				[EnumerationValue("ZU")]
				Zulu,
			}
			#endregion

			#region TimeFormat_Enum
			/// <summary>
			///Possible values for the [Time Format] property of a Language
			/// </summary>
			public enum TimeFormat_Enum
			{
				/// <summary>
				///12-hour format
				/// </summary>
				[EnumerationValue("12")]
				V_12HourFormat,
				/// <summary>
				///24-hour format
				/// </summary>
				[EnumerationValue("24")]
				V_24HourFormat,
			}
			#endregion
		}
	}
}
