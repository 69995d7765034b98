/*
 * Names the settings of a knowledge base and of a language, and the values some of those settings
 * can hold. The names are grouped as nested classes of the partial Properties class. A setting
 * with a closed set of values usually follows the same pattern: a key constant, then a _Values
 * class with the stored strings (or ints), then an _Enum. Each member of that _Enum carries the
 * matching constant through the EnumerationValue attribute from Jalnora.Common. Nothing here runs
 * or holds state; every member is a compile-time constant. The compiler copies const values into
 * each assembly that uses them, so an edit here reaches callers only after they are rebuilt.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Key names for settings of the knowledge base as a whole. The string value of each
		/// constant is the key, not the member name: AutomaticWidthScaleFactor is the text
		/// "AttWidthScale". Renaming a member changes only the source that names it, while editing
		/// a value changes the key itself.
		/// </summary>
		public class KB
		{
			public const string ConversionNumber = "ConversionNumber";

			/// <summary>
			/// The value set for this key follows as a _Values class and an _Enum. That key,
			/// _Values, _Enum order repeats for every enumerated setting in this file.
			/// </summary>
			public const string AutomaticWidthScaleFactor = "AttWidthScale";
			/// <summary>
			/// The stored values are the strings "1" and "2", not numbers, so the int 1 is not
			/// equal to V_1x.
			/// </summary>
			public class AutomaticWidthScaleFactor_Values
			{
				public const string V_1x = "1";
				public const string V_2x = "2";
				/// <summary>
				/// The same "UMPV" text appears in
				/// CheckReferentialIntegrityForExternalTables_Values as a separate constant, so
				/// editing one leaves the other unchanged.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// No member has an explicit number, so the underlying ints follow declaration order:
			/// V_1x = 0, V_2x = 1, UseEnvironmentPropertyValue = 2. Those ints are unrelated to the
			/// stored "1" and "2". The stored text travels only in the attribute, so reordering
			/// members changes the ints but not the strings.
			/// </summary>
			public enum AutomaticWidthScaleFactor_Enum
			{
				/// <summary>
				/// Each attribute argument is the matching _Values constant rather than a literal,
				/// so editing a value in the table also changes what the attribute carries.
				/// </summary>
				[EnumerationValue(AutomaticWidthScaleFactor_Values.V_1x)]
				V_1x,
				[EnumerationValue(AutomaticWidthScaleFactor_Values.V_2x)]
				V_2x,
				[EnumerationValue(AutomaticWidthScaleFactor_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
			}

			/// <summary>
			/// This key is upper case with underscores, unlike the mixed-case keys around it. The
			/// text of each key is written exactly as stored, so copy it as is.
			/// </summary>
			public const string AutoresizeFormControls = "AUTORESIZE_SIZE";
			/// <summary>
			/// Three choices, all stored as upper-case words with underscores.
			/// </summary>
			public class AutoresizeFormControls_Values
			{
				public const string BasedOnCurrentTranslation = "CURRENT_TRANSLATION";
				public const string BasedOnLongestAvailableTranslation = "LONGEST_TRANSLATION";
				public const string BasedOnMessageCode = "MESSAGE_CODE";
			}
			/// <summary>
			/// The implicit ints run BasedOnCurrentTranslation = 0,
			/// BasedOnLongestAvailableTranslation = 1, BasedOnMessageCode = 2. Inserting a member
			/// in the middle shifts every later int.
			/// </summary>
			public enum AutoresizeFormControls_Enum
			{
				[EnumerationValue(AutoresizeFormControls_Values.BasedOnCurrentTranslation)]
				BasedOnCurrentTranslation,
				[EnumerationValue(AutoresizeFormControls_Values.BasedOnLongestAvailableTranslation)]
				BasedOnLongestAvailableTranslation,
				[EnumerationValue(AutoresizeFormControls_Values.BasedOnMessageCode)]
				BasedOnMessageCode,
			}

			/// <summary>
			/// Web and Win each have three limit keys: edit length, multi-line lines and
			/// single-line length. Report, further down, has only the first two. None of these keys
			/// has a value table here.
			/// </summary>
			public const string WebMaximumEditLength = "WebMaximunEditLength";
			public const string WebMaximumMultiLineEditLines = "WebMaximumMultiLineEditLines";
			public const string WebMaximumSingleLineEditLength = "WebMaximumSingleLineEditLength";
			public const string WinMaximumEditLength = "WinMaximunEditLength";
			public const string WinMaximumMultiLineEditLines = "WinMaximumMultiLineEditLines";
			public const string WinMaximumSingleLineEditLength = "WinMaximumSingleLineEditLength";
			/// <summary>
			/// None of the DKL_ keys in this group has a value table, so this file places no limit
			/// on their contents.
			/// </summary>
			public const string DklActions = "DKL_ACTIONS";
			public const string DklBuiltinProperties = "DKL_BUILTIN_PROPERTIES";

			/// <summary>
			/// The member name and the key text differ widely, so search for "DKL_CHECK_INTEGRITY"
			/// when looking for uses by text.
			/// </summary>
			public const string CheckReferentialIntegrityForExternalTables = "DKL_CHECK_INTEGRITY";
			/// <summary>
			/// False and True are stored as "0" and "1", not as words. bool.ToString() returns
			/// "False" or "True", which matches neither constant.
			/// </summary>
			public class CheckReferentialIntegrityForExternalTables_Values
			{
				public const string False = "0";
				public const string True = "1";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Casting True to int gives 1, which matches its stored "1", but only because of
			/// declaration order. UseEnvironmentPropertyValue casts to 2 while its stored text is
			/// "UMPV".
			/// </summary>
			public enum CheckReferentialIntegrityForExternalTables_Enum
			{
				[EnumerationValue(CheckReferentialIntegrityForExternalTables_Values.False)]
				False,
				[EnumerationValue(CheckReferentialIntegrityForExternalTables_Values.True)]
				True,
				[EnumerationValue(CheckReferentialIntegrityForExternalTables_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
			}

			public const string DklCustomProperties = "DKL_CUSTOM_PROPERTIES";
			public const string DklObjCustomProperties = "DKL_OBJ_CUSTOM_PROPERTIES";
			public const string DklPreserveCasing = "DKL_PRESERVE_CASING";
			/// <summary>
			/// The key text is "DKL_ROLES", not the member name.
			/// </summary>
			public const string Security = "DKL_ROLES";
			public const string DklUseTrnReorg = "DKL_USE_TRN_REORG";
			public const string CreatedFromBcp = "FromBCP";

			/// <summary>
			/// This is the only value table in the file that holds int constants. Here the
			/// EnumerationValue attribute receives ints; everywhere else it receives strings.
			/// </summary>
			public const string DefaultHtmlFormatTextBlocksOnly = "GxFormat";
			public class DefaultHtmlFormatTextBlocksOnly_Values
			{
				/// <summary>
				/// The four values run from 0 to 3 with no gaps.
				/// </summary>
				public const int Text = 0;
				public const int Html = 1;
				public const int RawHtml = 2;
				public const int TextWithMeaningfulSpaces = 3;
			}
			/// <summary>
			/// Implicit numbering gives Text = 0, Html = 1, RawHtml = 2, TextWithMeaningfulSpaces =
			/// 3, which equals the constants. A cast between this enum and the int value therefore
			/// gives the same number today. Inserting or reordering a member breaks that match,
			/// even though the attributes would still carry the right numbers.
			/// </summary>
			public enum DefaultHtmlFormatTextBlocksOnly_Enum
			{
				[EnumerationValue(DefaultHtmlFormatTextBlocksOnly_Values.Text)]
				Text,
				[EnumerationValue(DefaultHtmlFormatTextBlocksOnly_Values.Html)]
				Html,
				[EnumerationValue(DefaultHtmlFormatTextBlocksOnly_Values.RawHtml)]
				RawHtml,
				[EnumerationValue(DefaultHtmlFormatTextBlocksOnly_Values.TextWithMeaningfulSpaces)]
				TextWithMeaningfulSpaces,
			}

			/// <summary>
			/// From here to DisconnectFromServer the keys stand alone with no value tables. Several
			/// drop a prefix, for example IsHostedKb is "HostedKB" and IsLinkedKb is "LinkedKB".
			/// </summary>
			public const string GxWikiServerList = "GxWikiServerList";
			public const string HelpKeyword = "HelpKeyword";
			public const string IsHostedKb = "HostedKB";
			public const string IdeLanguage = "IDELanguage";
			public const string BaseImagePath = "IMAGE_PATH";
			public const string KbStartupSettings = "KBStartupSettings";
			public const string IsLinkedKb = "LinkedKB";
			public const string MaximumNumericLength = "MAX_NUMERIC_LEN";
			public const string ReportMaximumEditLength = "ReportMaximunEditLength";
			public const string ReportMaximumMultiLineEditLines = "ReportMaximumMultiLineEditLines";
			/// <summary>
			/// Name and Description have the same text as LNG.Name and LNG.Description. Code
			/// holding only the string cannot tell which group it came from.
			/// </summary>
			public const string Name = "Name";
			public const string Description = "Description";
			public const string DisconnectFromServer = "DisconnectFromServer";
			/// <summary>
			/// This value table mirrors TeamDevelopmentModel's below: in both, "No" means
			/// ForceLockOfObjectsBeforeEditing and "Yes" means MergeObjectsWhenUpdatingFromServer.
			/// The two keys, "ServerTeamDevLockModel" and "TeamDevLockModel", are still separate
			/// settings with separate constants.
			/// </summary>
			public const string ServerTeamDevelopmentModel = "ServerTeamDevLockModel";
			public class ServerTeamDevelopmentModel_Values
			{
				/// <summary>
				/// Stored as plain No/Yes strings: "No" selects the locking model and "Yes" the
				/// merging one.
				/// </summary>
				public const string ForceLockOfObjectsBeforeEditing = "No";
				public const string MergeObjectsWhenUpdatingFromServer = "Yes";
			}
			/// <summary>
			/// The implicit ints are ForceLockOfObjectsBeforeEditing = 0 and
			/// MergeObjectsWhenUpdatingFromServer = 1, unrelated to the No/Yes text.
			/// </summary>
			public enum ServerTeamDevelopmentModel_Enum
			{
				[EnumerationValue(ServerTeamDevelopmentModel_Values.ForceLockOfObjectsBeforeEditing)]
				ForceLockOfObjectsBeforeEditing,
				[EnumerationValue(ServerTeamDevelopmentModel_Values.MergeObjectsWhenUpdatingFromServer)]
				MergeObjectsWhenUpdatingFromServer,
			}
			/// <summary>
			/// The key text is "ServerURI"; no value table limits it.
			/// </summary>
			public const string NormeTraUrl = "ServerURI";
			/// <summary>
			/// "No" allows non-standard functions and "Yes" restricts saving to standard ones.
			/// Checking against the constants avoids reversing that mapping.
			/// </summary>
			public const string StandardFunctions = "STD_FUNC_SAVING";
			public class StandardFunctions_Values
			{
				public const string AllowsNonStandardFunctionsOnSaving = "No";
				public const string AllowsOnlyStandardFunctionsOnSaving = "Yes";
			}
			public enum StandardFunctions_Enum
			{
				[EnumerationValue(StandardFunctions_Values.AllowsNonStandardFunctionsOnSaving)]
				AllowsNonStandardFunctionsOnSaving,
				[EnumerationValue(StandardFunctions_Values.AllowsOnlyStandardFunctionsOnSaving)]
				AllowsOnlyStandardFunctionsOnSaving,
			}
			/// <summary>
			/// This table is separate from ServerTeamDevelopmentModel_Values even though both hold
			/// the same two strings. Editing one table does not change the other.
			/// </summary>
			public const string TeamDevelopmentModel = "TeamDevLockModel";
			public class TeamDevelopmentModel_Values
			{
				public const string ForceLockOfObjectsBeforeEditing = "No";
				public const string MergeObjectsWhenUpdatingFromServer = "Yes";
			}
			public enum TeamDevelopmentModel_Enum
			{
				[EnumerationValue(TeamDevelopmentModel_Values.ForceLockOfObjectsBeforeEditing)]
				ForceLockOfObjectsBeforeEditing,
				[EnumerationValue(TeamDevelopmentModel_Values.MergeObjectsWhenUpdatingFromServer)]
				MergeObjectsWhenUpdatingFromServer,
			}
			/// <summary>
			/// The key text is "TranslateToLanguageId", unrelated to the member name.
			/// </summary>
			public const string KbLanguage = "TranslateToLanguageId";
			/// <summary>
			/// This key accepts ten spellings, each with its own constant and enum member.
			/// </summary>
			public const string Variables = "VAR_WITH_UNDERSCORE";
			/// <summary>
			/// Only "No" and "Yes" have descriptive names; the other eight constants are named
			/// after their own text. The table groups no spellings together, so a reader that wants
			/// a single yes/no answer has to map all ten itself.
			/// </summary>
			public class Variables_Values
			{
				public const string V_0 = "0";
				public const string V_1 = "1";
				public const string F = "F";
				public const string False = "False";
				public const string N = "N";
				public const string DoNotAllowUnderscoreAtBeginingOfVariableName = "No";
				public const string T = "T";
				public const string True = "True";
				public const string Y = "Y";
				public const string AllowUnderscoreAtBeginingOfVariableName = "Yes";
			}
			/// <summary>
			/// The implicit ints are V_0 = 0 and V_1 = 1, which match their text. F is 2 and
			/// AllowUnderscoreAtBeginingOfVariableName is 9, so only the first two line up. Use the
			/// attribute, not a cast, to get the stored string.
			/// </summary>
			public enum Variables_Enum
			{
				[EnumerationValue(Variables_Values.V_0)]
				V_0,
				[EnumerationValue(Variables_Values.V_1)]
				V_1,
				[EnumerationValue(Variables_Values.F)]
				F,
				[EnumerationValue(Variables_Values.False)]
				False,
				[EnumerationValue(Variables_Values.N)]
				N,
				[EnumerationValue(Variables_Values.DoNotAllowUnderscoreAtBeginingOfVariableName)]
				DoNotAllowUnderscoreAtBeginingOfVariableName,
				[EnumerationValue(Variables_Values.T)]
				T,
				[EnumerationValue(Variables_Values.True)]
				True,
				[EnumerationValue(Variables_Values.Y)]
				Y,
				[EnumerationValue(Variables_Values.AllowUnderscoreAtBeginingOfVariableName)]
				AllowUnderscoreAtBeginingOfVariableName,
			}
			/// <summary>
			/// Four keys for the remote knowledge base and version, none with a value table.
			/// </summary>
			public const string IsVersionRelated = "VersionRelated";
			public const string RemoteKb = "RemoteKB";
			public const string RemoteKbGuid = "RemoteKBGuid";
			public const string RemoteVersion = "RemoteVersion";
			public const string RemoteVersionId = "RemoteVersionId";
		}

		/// <summary>
		/// A separate group from KB with four keys and no value tables. The key text keeps its own
		/// casing, so Gxbuildkbcreated is "GXBuildKBCreated".
		/// </summary>
		public class KBINFO
		{
			public const string Gxbuildkbcreated = "GXBuildKBCreated";
			public const string LastOpenGXBuild = "LastOpenGXBuild";
			public const string LastOpenGXVersionID = "LastOpenGXVersionID";
			public const string LastOpenGXVersionName = "LastOpenGXVersionName";
		}

		public partial class LNG
		{
			/// <summary>
			/// Keys for one language entry: codepage, description, ISO codes, date, decimal and
			/// time formats, localization, name and parent.
			/// </summary>
			public const string Codepage = "Codepage";
			public const string Description = "Description";
			/// <summary>
			/// The values are two-letter upper-case codes. This table has no _Enum, so the values
			/// exist only as strings.
			/// </summary>
			public const string IsoCountryCode = "ISOCountryCode";
			public class IsoCountryCode_Values
			{
				/// <summary>
				/// Several codes also appear in IsoLanguageCode_Values with another meaning. "AF"
				/// is Afghanistan here and Afrikaans there, and "CS" is SerbiaAndMontenegro here
				/// and Czech there. A code alone does not say which table it belongs to; its key
				/// does.
				/// </summary>
				public const string Andorra = "AD";
				public const string UnitedArabEmirates = "AE";
				public const string Afghanistan = "AF";
				public const string AntiguaAndBarbuda = "AG";
				public const string Anguilla = "AI";
				public const string Albania = "AL";
				public const string Armenia = "AM";
				public const string NetherlandsAntilles = "AN";
				public const string Angola = "AO";
				public const string Antarctica = "AQ";
				public const string Argentina = "AR";
				public const string AmericanSamoa = "AS";
				public const string Austria = "AT";
				public const string Australia = "AU";
				public const string Aruba = "AW";
				public const string LandIslands = "AX";
				public const string Azerbaijan = "AZ";
				public const string BosniaAndHerzegovina = "BA";
				public const string Barbados = "BB";
				public const string Bangladesh = "BD";
				public const string Belgium = "BE";
				public const string BurkinaFaso = "BF";
				public const string Bulgaria = "BG";
				public const string Bahrain = "BH";
				public const string Burundi = "BI";
				public const string Benin = "BJ";
				public const string Bermuda = "BM";
				public const string BruneiDarussalam = "BN";
				public const string Bolivia = "BO";
				public const string Brazil = "BR";
				public const string Bahamas = "BS";
				public const string Bhutan = "BT";
				public const string BouvetIsland = "BV";
				public const string Botswana = "BW";
				public const string Belarus = "BY";
				public const string Belize = "BZ";
				public const string Canada = "CA";
				public const string CocosKeelingIslands = "CC";
				public const string CongoTheDemocraticRepublicOfTheZaire = "CD";
				public const string CentralAfricanRepublic = "CF";
				public const string Congo = "CG";
				public const string Switzerland = "CH";
				public const string CTeDIvoire = "CI";
				public const string CookIslands = "CK";
				public const string Chile = "CL";
				public const string Cameroon = "CM";
				public const string China = "CN";
				public const string Colombia = "CO";
				public const string CostaRica = "CR";
				public const string SerbiaAndMontenegro = "CS";
				public const string Cuba = "CU";
				public const string CapeVerde = "CV";
				public const string ChristmasIsland = "CX";
				public const string Cyprus = "CY";
				public const string CzechRepublic = "CZ";
				public const string Germany = "DE";
				public const string Djibouti = "DJ";
				public const string Denmark = "DK";
				public const string Dominica = "DM";
				public const string DominicanRepublic = "DO";
				public const string Algeria = "DZ";
				public const string Ecuador = "EC";
				public const string Estonia = "EE";
				public const string Egypt = "EG";
				public const string WesternSahara = "EH";
				public const string Eritrea = "ER";
				public const string Spain = "ES";
				public const string Ethiopia = "ET";
				public const string Finland = "FI";
				public const string Fiji = "FJ";
				public const string FalklandIslandsMalvinas = "FK";
				public const string MicronesiaFederatedStatesOf = "FM";
				public const string FaroeIslands = "FO";
				public const string France = "FR";
				public const string Gabon = "GA";
				public const string UnitedKingdom = "GB";
				public const string Grenada = "GD";
				public const string Georgia = "GE";
				public const string FrenchGuiana = "GF";
				public const string Ghana = "GH";
				public const string Gibraltar = "GI";
				public const string Greenland = "GL";
				public const string Gambia = "GM";
				public const string Guinea = "GN";
				public const string Guadeloupe = "GP";
				public const string EquatorialGuinea = "GQ";
				public const string Greece = "GR";
				public const string SouthGeorgiaAndTheSouthSandwichIslands = "GS";
				public const string Guatemala = "GT";
				public const string Guam = "GU";
				public const string GuineaBissau = "GW";
				public const string Guyana = "GY";
				public const string HongKong = "HK";
				public const string HeardIslandAndMcdonaldIslands = "HM";
				public const string Honduras = "HN";
				public const string Croatia = "HR";
				public const string Haiti = "HT";
				public const string Hungary = "HU";
				public const string Indonesia = "ID";
				public const string Ireland = "IE";
				public const string Israel = "IL";
				public const string India = "IN";
				public const string BritishIndianOceanTerritory = "IO";
				public const string Iraq = "IQ";
				public const string IranIslamicRepublicOf = "IR";
				public const string Iceland = "IS";
				public const string Italy = "IT";
				public const string Jamaica = "JM";
				public const string Jordan = "JO";
				public const string Japan = "JP";
				public const string Kenya = "KE";
				public const string Kyrgyzstan = "KG";
				public const string Cambodia = "KH";
				public const string Kiribati = "KI";
				public const string Comoros = "KM";
				public const string SaintKittsAndNevis = "KN";
				public const string KoreaDemocraticPeopleSRepublicOf = "KP";
				public const string KoreaRepublicOf = "KR";
				public const string Kuwait = "KW";
				public const string CaymanIslands = "KY";
				public const string Kazakhstan = "KZ";
				public const string LaoPeopleSDemocraticRepublic = "LA";
				public const string Lebanon = "LB";
				public const string SaintLucia = "LC";
				public const string Liechtenstein = "LI";
				public const string SriLanka = "LK";
				public const string Liberia = "LR";
				public const string Lesotho = "LS";
				public const string Lithuania = "LT";
				public const string Luxembourg = "LU";
				public const string Latvia = "LV";
				public const string LibyanArabJamahiriya = "LY";
				public const string Morocco = "MA";
				public const string Monaco = "MC";
				public const string MoldovaRepublicOf = "MD";
				public const string Madagascar = "MG";
				public const string MarshallIslands = "MH";
				public const string MacedoniaTheFormerYugoslavRepublicOf = "MK";
				public const string Mali = "ML";
				public const string Myanmar = "MM";
				public const string Mongolia = "MN";
				public const string Macao = "MO";
				public const string NorthernMarianaIslands = "MP";
				public const string Martinique = "MQ";
				public const string Mauritania = "MR";
				public const string Montserrat = "MS";
				public const string Malta = "MT";
				public const string Mauritius = "MU";
				public const string Maldives = "MV";
				public const string Malawi = "MW";
				public const string Mexico = "MX";
				public const string Malaysia = "MY";
				public const string Mozambique = "MZ";
				public const string Namibia = "NA";
				public const string NewCaledonia = "NC";
				public const string Niger = "NE";
				public const string NorfolkIsland = "NF";
				public const string Nigeria = "NG";
				public const string Nicaragua = "NI";
				public const string Netherlands = "NL";
				public const string Norway = "NO";
				public const string Nepal = "NP";
				public const string Nauru = "NR";
				public const string Niue = "NU";
				public const string NewZealand = "NZ";
				public const string Oman = "OM";
				public const string Panama = "PA";
				public const string Peru = "PE";
				public const string FrenchPolynesia = "PF";
				public const string PapuaNewGuinea = "PG";
				public const string Philippines = "PH";
				public const string Pakistan = "PK";
				public const string Poland = "PL";
				public const string SaintPierreAndMiquelon = "PM";
				public const string Pitcairn = "PN";
				public const string PuertoRico = "PR";
				public const string PalestinianTerritoryOccupied = "PS";
				public const string Portugal = "PT";
				public const string Palau = "PW";
				public const string Paraguay = "PY";
				public const string Qatar = "QA";
				public const string RUnion = "RE";
				public const string Romania = "RO";
				public const string RussianFederation = "RU";
				public const string Rwanda = "RW";
				public const string SaudiArabia = "SA";
				public const string SolomonIslands = "SB";
				public const string Seychelles = "SC";
				public const string Sudan = "SD";
				public const string Sweden = "SE";
				public const string Singapore = "SG";
				public const string SaintHelena = "SH";
				public const string Slovenia = "SI";
				public const string SvalbardAndJanMayen = "SJ";
				public const string Slovakia = "SK";
				public const string SierraLeone = "SL";
				public const string SanMarino = "SM";
				public const string Senegal = "SN";
				public const string Somalia = "SO";
				public const string Suriname = "SR";
				public const string SaoTomeAndPrincipe = "ST";
				public const string ElSalvador = "SV";
				public const string SyrianArabRepublic = "SY";
				public const string Swaziland = "SZ";
				public const string TurksAndCaicosIslands = "TC";
				public const string Chad = "TD";
				public const string FrenchSouthernTerritories = "TF";
				public const string Togo = "TG";
				public const string Thailand = "TH";
				public const string Tajikistan = "TJ";
				public const string Tokelau = "TK";
				public const string TimorLeste = "TL";
				public const string Turkmenistan = "TM";
				public const string Tunisia = "TN";
				public const string Tonga = "TO";
				public const string Turkey = "TR";
				public const string TrinidadAndTobago = "TT";
				public const string Tuvalu = "TV";
				public const string TaiwanProvinceOfChina = "TW";
				public const string TanzaniaUnitedRepublicOf = "TZ";
				public const string Ukraine = "UA";
				public const string Uganda = "UG";
				public const string UnitedStatesMinorOutlyingIslands = "UM";
				public const string UnitedStates = "US";
				public const string Uruguay = "UY";
				public const string Uzbekistan = "UZ";
				public const string VaticanCityStateHolySee = "VA";
				public const string SaintVincentAndTheGrenadines = "VC";
				public const string Venezuela = "VE";
				public const string VirginIslandsBritish = "VG";
				public const string VirginIslandsUS = "VI";
				public const string VietNam = "VN";
				public const string Vanuatu = "VU";
				public const string WallisAndFutuna = "WF";
				public const string Samoa = "WS";
				public const string Yemen = "YE";
				public const string Mayotte = "YT";
				public const string SouthAfrica = "ZA";
				public const string Zambia = "ZM";
				public const string Zimbabwe = "ZW";
			}
			/// <summary>
			/// Also two-letter upper-case codes without an enum. In an ordinal comparison, a
			/// lower-case "en" is a different string from EnglishAmerican's "EN".
			/// </summary>
			public const string IsoLanguageCode = "ISOLangCode";
			/// <summary>
			/// These codes share their letters with IsoCountryCode_Values but not their meaning, so
			/// "ES" is Spanish here and Spain in the country table.
			/// </summary>
			public class IsoLanguageCode_Values
			{
				public const string Afar = "AA";
				public const string Abkhazian = "AB";
				public const string Afrikaans = "AF";
				public const string Amharic = "AM";
				public const string Arabic = "AR";
				public const string Assamese = "AS";
				public const string Aymara = "AY";
				public const string Azerbaijani = "AZ";
				public const string Bashkir = "BA";
				public const string Byelorussian = "BE";
				public const string Bulgarian = "BG";
				public const string Bihari = "BH";
				public const string Bislama = "BI";
				public const string BengaliBangla = "BN";
				public const string Tibetan = "BO";
				public const string Breton = "BR";
				public const string Catalan = "CA";
				public const string Corsican = "CO";
				public const string Czech = "CS";
				public const string Welsh = "CY";
				public const string Danish = "DA";
				public const string German = "DE";
				public const string Bhutani = "DZ";
				public const string Greek = "EL";
				public const string EnglishAmerican = "EN";
				public const string Esperanto = "EO";
				public const string Spanish = "ES";
				public const string Estonian = "ET";
				public const string Basque = "EU";
				public const string Persian = "FA";
				public const string Finnish = "FI";
				public const string Fiji = "FJ";
				public const string Faeroese = "FO";
				public const string French = "FR";
				public const string Frisian = "FY";
				public const string Irish = "GA";
				public const string GaelicScotsGaelic = "GD";
				public const string Galician = "GL";
				public const string Guarani = "GN";
				public const string Gujarati = "GU";
				public const string Hausa = "HA";
				public const string Hindi = "HI";
				public const string Croatian = "HR";
				public const string Hungarian = "HU";
				public const string Armenian = "HY";
				public const string Interlingua = "IA";
				public const string Interlingue = "IE";
				public const string Inupiak = "IK";
				public const string Indonesian = "IN";
				public const string Icelandic = "IS";
				public const string Italian = "IT";
				public const string Hebrew = "IW";
				public const string Japanese = "JA";
				public const string Yiddish = "JI";
				public const string Javanese = "JW";
				public const string Georgian = "KA";
				public const string Kazakh = "KK";
				public const string Greenlandic = "KL";
				public const string Cambodian = "KM";
				public const string Kannada = "KN";
				public const string Korean = "KO";
				public const string Kashmiri = "KS";
				public const string Kurdish = "KU";
				public const string Kirghiz = "KY";
				public const string Latin = "LA";
				public const string Lingala = "LN";
				public const string Laothian = "LO";
				public const string Lithuanian = "LT";
				public const string LatvianLettish = "LV";
				public const string Malagasy = "MG";
				public const string Maori = "MI";
				public const string Macedonian = "MK";
				public const string Malayalam = "ML";
				public const string Mongolian = "MN";
				public const string Moldavian = "MO";
				public const string Marathi = "MR";
				public const string Malay = "MS";
				public const string Maltese = "MT";
				public const string Burmese = "MY";
				public const string Nauru = "NA";
				public const string Nepali = "NE";
				public const string Dutch = "NL";
				public const string Norwegian = "NO";
				public const string Occitan = "OC";
				public const string OromoAfan = "OM";
				public const string Oriya = "OR";
				public const string Punjabi = "PA";
				public const string Polish = "PL";
				public const string PashtoPushto = "PS";
				public const string Portuguese = "PT";
				public const string Quechua = "QU";
				public const string RhaetoRomance = "RM";
				public const string Kirundi = "RN";
				public const string Romanian = "RO";
				public const string Russian = "RU";
				public const string Kinyarwanda = "RW";
				public const string Sanskrit = "SA";
				public const string Sindhi = "SD";
				public const string Sangro = "SG";
				public const string SerboCroatian = "SH";
				public const string Singhalese = "SI";
				public const string Slovak = "SK";
				public const string Slovenian = "SL";
				public const string Samoan = "SM";
				public const string Shona = "SN";
				public const string Somali = "SO";
				public const string Albanian = "SQ";
				public const string Serbian = "SR";
				public const string Siswati = "SS";
				public const string Sesotho = "ST";
				public const string Sudanese = "SU";
				public const string Swedish = "SV";
				public const string Swahili = "SW";
				public const string Tamil = "TA";
				public const string Tegulu = "TE";
				public const string Tajik = "TG";
				public const string Thai = "TH";
				public const string Tigrinya = "TI";
				public const string Turkmen = "TK";
				public const string Tagalog = "TL";
				public const string Setswana = "TN";
				public const string Tonga = "TO";
				public const string Turkish = "TR";
				public const string Tsonga = "TS";
				public const string Tatar = "TT";
				public const string Twi = "TW";
				public const string Ukrainian = "UK";
				public const string Urdu = "UR";
				public const string Uzbek = "UZ";
				public const string Vietnamese = "VI";
				public const string Volapuk = "VO";
				public const string Wolof = "WO";
				public const string Xhosa = "XH";
				public const string Yoruba = "YO";
				public const string Chinese = "ZH";
				public const string Zulu = "ZU";
			}
			/// <summary>
			/// The key text is "Key", not the member name.
			/// </summary>
			public const string ObjId = "Key";
			/// <summary>
			/// The stored values are three-letter codes plus "ANSI" for AnsiYMD.
			/// </summary>
			public const string DateFormat = "LangDateFormat";
			public class DateFormat_Values
			{
				public const string AnsiYMD = "ANSI";
				public const string English = "ENG";
				public const string Italian = "ITA";
				public const string Portuguese = "POR";
				public const string Spanish = "SPA";
			}
			/// <summary>
			/// The implicit ints run AnsiYMD = 0 through Spanish = 4 in declaration order, separate
			/// from the three-letter text.
			/// </summary>
			public enum DateFormat_Enum
			{
				[EnumerationValue(DateFormat_Values.AnsiYMD)]
				AnsiYMD,
				[EnumerationValue(DateFormat_Values.English)]
				English,
				[EnumerationValue(DateFormat_Values.Italian)]
				Italian,
				[EnumerationValue(DateFormat_Values.Portuguese)]
				Portuguese,
				[EnumerationValue(DateFormat_Values.Spanish)]
				Spanish,
			}
			/// <summary>
			/// The stored values are the separator characters themselves, as one-character strings.
			/// </summary>
			public const string DecimalSeparator = "LangDecimalPoint";
			public class DecimalSeparator_Values
			{
				public const string Comma = ",";
				public const string Point = ".";
			}
			/// <summary>
			/// Comma is 0 and Point is 1 as ints. The stored text is "," and ".", carried only by
			/// the attributes.
			/// </summary>
			public enum DecimalSeparator_Enum
			{
				[EnumerationValue(DecimalSeparator_Values.Comma)]
				Comma,
				[EnumerationValue(DecimalSeparator_Values.Point)]
				Point,
			}
			/// <summary>
			/// This key has a _Values table but no _Enum, so the two formats exist only as the
			/// strings "12" and "24".
			/// </summary>
			public const string TimeFormat = "LangTimeFormat";
			public class TimeFormat_Values
			{
				public const string V_12HourFormat = "12";
				public const string V_24HourFormat = "24";
			}
			/// <summary>
			/// These three keys have no value tables. Name has the same text as KB.Name, so the
			/// group the constant comes from is the only thing that tells them apart.
			/// </summary>
			public const string LanguageLocalization = "LanguageLocalization";
			public const string Name = "Name";
			public const string ParentLanguage = "ParentLanguage";
		}
	}
}
