/*
 * Supplies the ISOCountryCode property with a fixed table of two-letter country codes paired with
 * English display names, a default of "US", and a validity check. GetValues runs every table entry
 * through IsValid, so the list offered to callers and the validation rule stay in step.
 * GetValueFromName and GetNameFromValue translate between display names and codes by handing the
 * same static table to the base helpers GetValue and GetName. The table is static and shared by
 * every instance, and nothing in this class writes to it after initialization.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;

    /// <summary>
    /// Unlike the date, time and decimal-point resolvers in this namespace, this one also
    /// implements IValidResolver, and its value list is filtered through IsValid rather than
    /// returned whole.
    /// </summary>
    internal sealed class LNGISOCountryCodeResolver : LNGResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
    {
        /// <summary>
        /// Always succeeds and yields the code "US", which appears as a Value in m_values paired
        /// with "United States". The property bag is not read, so the default never depends on
        /// other properties of the object.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "US";
            return true;
        }

        /// <summary>
        /// Rejects a value when either base comparison returns 0: Compare against null first, then
        /// TypedCompare against the empty string, both given the caller's property bag. Any value
        /// for which both comparisons are nonzero passes. The table is not consulted, so membership
        /// in m_values is not part of this check; a value only has to get past the two comparisons.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The null comparison runs first, so TypedCompare below is reached only for a value
            // that Compare did not report as 0 against null.
            if (Compare(propertyBag, value, null) == 0)
                return false;
            // A 0 from TypedCompare against "" also rejects the value; only when both comparisons
            // are nonzero does execution reach the true below.
            if (TypedCompare(propertyBag, value, "") == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Each entry's Value, the code, is checked rather than its display name. The property bag
        /// is forwarded unchanged, so every entry is judged with the same context that a direct
        /// IsValid call would see.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return Where(m_values, v => this.IsValid(propertyBag, v.Value));
        }

        /// <summary>
        /// Looks the name up in m_values through the base GetValue helper; for example, the display
        /// name "Germany" is paired with the code "DE" in the table.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        /// <summary>
        /// Reverse of GetValueFromName over the same table; for example, "JP" is paired with
        /// "Japan". Both directions and GetValues share one array, so an entry added to m_values
        /// becomes visible to all three at once.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        /// <summary>
        /// Returns false unconditionally, the same answer the other value-list resolvers in this
        /// namespace give.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty array, so a caller reading the result must allow for
        /// null. Unlike the other resolvers here, this declaration carries no new modifier.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        /// <summary>
        /// Each entry pairs a code (first argument, the stored value) with an English display name
        /// (second argument). Entries are ordered alphabetically by display name, not by code, so
        /// "AX" follows "AF" and "IO" sits among the B names; an entry's position says nothing
        /// about code order. Display names keep accented and punctuated forms such as "Côte
        /// D'ivoire", "Réunion" and "Korea, Republic Of", and a name lookup receives them exactly
        /// as written.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("AF", "Afghanistan"),
            new ValuesItem("AX", "Åland Islands"),
            new ValuesItem("AL", "Albania"),
            new ValuesItem("DZ", "Algeria"),
            new ValuesItem("AS", "American Samoa"),
            new ValuesItem("AD", "Andorra"),
            new ValuesItem("AO", "Angola"),
            new ValuesItem("AI", "Anguilla"),
            new ValuesItem("AQ", "Antarctica"),
            new ValuesItem("AG", "Antigua And Barbuda"),
            new ValuesItem("AR", "Argentina"),
            new ValuesItem("AM", "Armenia"),
            new ValuesItem("AW", "Aruba"),
            new ValuesItem("AU", "Australia"),
            new ValuesItem("AT", "Austria"),
            new ValuesItem("AZ", "Azerbaijan"),
            new ValuesItem("BS", "Bahamas"),
            new ValuesItem("BH", "Bahrain"),
            new ValuesItem("BD", "Bangladesh"),
            new ValuesItem("BB", "Barbados"),
            new ValuesItem("BY", "Belarus"),
            new ValuesItem("BE", "Belgium"),
            new ValuesItem("BZ", "Belize"),
            new ValuesItem("BJ", "Benin"),
            new ValuesItem("BM", "Bermuda"),
            new ValuesItem("BT", "Bhutan"),
            new ValuesItem("BO", "Bolivia"),
            new ValuesItem("BA", "Bosnia And Herzegovina"),
            new ValuesItem("BW", "Botswana"),
            new ValuesItem("BV", "Bouvet Island"),
            new ValuesItem("BR", "Brazil"),
            new ValuesItem("IO", "British Indian Ocean Territory"),
            new ValuesItem("BN", "Brunei Darussalam"),
            new ValuesItem("BG", "Bulgaria"),
            new ValuesItem("BF", "Burkina Faso"),
            new ValuesItem("BI", "Burundi"),
            new ValuesItem("KH", "Cambodia"),
            new ValuesItem("CM", "Cameroon"),
            new ValuesItem("CA", "Canada"),
            new ValuesItem("CV", "Cape Verde"),
            new ValuesItem("KY", "Cayman Islands"),
            new ValuesItem("CF", "Central African Republic"),
            new ValuesItem("TD", "Chad"),
            new ValuesItem("CL", "Chile"),
            new ValuesItem("CN", "China"),
            new ValuesItem("CX", "Christmas Island"),
            new ValuesItem("CC", "Cocos (Keeling) Islands"),
            new ValuesItem("CO", "Colombia"),
            new ValuesItem("KM", "Comoros"),
            new ValuesItem("CG", "Congo"),
            new ValuesItem("CD", "Congo, The Democratic Republic Of The / Zaire"),
            new ValuesItem("CK", "Cook Islands"),
            new ValuesItem("CR", "Costa Rica"),
            new ValuesItem("CI", "Côte D'ivoire"),
            new ValuesItem("HR", "Croatia"),
            new ValuesItem("CU", "Cuba"),
            new ValuesItem("CY", "Cyprus"),
            new ValuesItem("CZ", "Czech Republic"),
            new ValuesItem("DK", "Denmark"),
            new ValuesItem("DJ", "Djibouti"),
            new ValuesItem("DM", "Dominica"),
            new ValuesItem("DO", "Dominican Republic"),
            new ValuesItem("EC", "Ecuador"),
            new ValuesItem("EG", "Egypt"),
            new ValuesItem("SV", "El Salvador"),
            new ValuesItem("GQ", "Equatorial Guinea"),
            new ValuesItem("ER", "Eritrea"),
            new ValuesItem("EE", "Estonia"),
            new ValuesItem("ET", "Ethiopia"),
            new ValuesItem("FK", "Falkland Islands (Malvinas)"),
            new ValuesItem("FO", "Faroe Islands"),
            new ValuesItem("FJ", "Fiji"),
            new ValuesItem("FI", "Finland"),
            new ValuesItem("FR", "France"),
            new ValuesItem("GF", "French Guiana"),
            new ValuesItem("PF", "French Polynesia"),
            new ValuesItem("TF", "French Southern Territories"),
            new ValuesItem("GA", "Gabon"),
            new ValuesItem("GM", "Gambia"),
            new ValuesItem("GE", "Georgia"),
            new ValuesItem("DE", "Germany"),
            new ValuesItem("GH", "Ghana"),
            new ValuesItem("GI", "Gibraltar"),
            new ValuesItem("GR", "Greece"),
            new ValuesItem("GL", "Greenland"),
            new ValuesItem("GD", "Grenada"),
            new ValuesItem("GP", "Guadeloupe"),
            new ValuesItem("GU", "Guam"),
            new ValuesItem("GT", "Guatemala"),
            new ValuesItem("GN", "Guinea"),
            new ValuesItem("GW", "Guinea-Bissau"),
            new ValuesItem("GY", "Guyana"),
            new ValuesItem("HT", "Haiti"),
            new ValuesItem("HM", "Heard Island And Mcdonald Islands"),
            new ValuesItem("HN", "Honduras"),
            new ValuesItem("HK", "Hong Kong"),
            new ValuesItem("HU", "Hungary"),
            new ValuesItem("IS", "Iceland"),
            new ValuesItem("IN", "India"),
            new ValuesItem("ID", "Indonesia"),
            new ValuesItem("IR", "Iran, Islamic Republic Of"),
            new ValuesItem("IQ", "Iraq"),
            new ValuesItem("IE", "Ireland"),
            new ValuesItem("IL", "Israel"),
            new ValuesItem("IT", "Italy"),
            new ValuesItem("JM", "Jamaica"),
            new ValuesItem("JP", "Japan"),
            new ValuesItem("JO", "Jordan"),
            new ValuesItem("KZ", "Kazakhstan"),
            new ValuesItem("KE", "Kenya"),
            new ValuesItem("KI", "Kiribati"),
            new ValuesItem("KP", "Korea, Democratic People's Republic Of"),
            new ValuesItem("KR", "Korea, Republic Of"),
            new ValuesItem("KW", "Kuwait"),
            new ValuesItem("KG", "Kyrgyzstan"),
            new ValuesItem("LA", "Lao People's Democratic Republic"),
            new ValuesItem("LV", "Latvia"),
            new ValuesItem("LB", "Lebanon"),
            new ValuesItem("LS", "Lesotho"),
            new ValuesItem("LR", "Liberia"),
            new ValuesItem("LY", "Libyan Arab Jamahiriya"),
            new ValuesItem("LI", "Liechtenstein"),
            new ValuesItem("LT", "Lithuania"),
            new ValuesItem("LU", "Luxembourg"),
            new ValuesItem("MO", "Macao"),
            new ValuesItem("MK", "Macedonia, The Former Yugoslav Republic Of"),
            new ValuesItem("MG", "Madagascar"),
            new ValuesItem("MW", "Malawi"),
            new ValuesItem("MY", "Malaysia"),
            new ValuesItem("MV", "Maldives"),
            new ValuesItem("ML", "Mali"),
            new ValuesItem("MT", "Malta"),
            new ValuesItem("MH", "Marshall Islands"),
            new ValuesItem("MQ", "Martinique"),
            new ValuesItem("MR", "Mauritania"),
            new ValuesItem("MU", "Mauritius"),
            new ValuesItem("YT", "Mayotte"),
            new ValuesItem("MX", "Mexico"),
            new ValuesItem("FM", "Micronesia, Federated States Of"),
            new ValuesItem("MD", "Moldova, Republic Of"),
            new ValuesItem("MC", "Monaco"),
            new ValuesItem("MN", "Mongolia"),
            new ValuesItem("MS", "Montserrat"),
            new ValuesItem("MA", "Morocco"),
            new ValuesItem("MZ", "Mozambique"),
            new ValuesItem("MM", "Myanmar"),
            new ValuesItem("NA", "Namibia"),
            new ValuesItem("NR", "Nauru"),
            new ValuesItem("NP", "Nepal"),
            new ValuesItem("NL", "Netherlands"),
            new ValuesItem("AN", "Netherlands Antilles"),
            new ValuesItem("NC", "New Caledonia"),
            new ValuesItem("NZ", "New Zealand"),
            new ValuesItem("NI", "Nicaragua"),
            new ValuesItem("NE", "Niger"),
            new ValuesItem("NG", "Nigeria"),
            new ValuesItem("NU", "Niue"),
            new ValuesItem("NF", "Norfolk Island"),
            new ValuesItem("MP", "Northern Mariana Islands"),
            new ValuesItem("NO", "Norway"),
            new ValuesItem("OM", "Oman"),
            new ValuesItem("PK", "Pakistan"),
            new ValuesItem("PW", "Palau"),
            new ValuesItem("PS", "Palestinian Territory, Occupied"),
            new ValuesItem("PA", "Panama"),
            new ValuesItem("PG", "Papua New Guinea"),
            new ValuesItem("PY", "Paraguay"),
            new ValuesItem("PE", "Peru"),
            new ValuesItem("PH", "Philippines"),
            new ValuesItem("PN", "Pitcairn"),
            new ValuesItem("PL", "Poland"),
            new ValuesItem("PT", "Portugal"),
            new ValuesItem("PR", "Puerto Rico"),
            new ValuesItem("QA", "Qatar"),
            new ValuesItem("RE", "Réunion"),
            new ValuesItem("RO", "Romania"),
            new ValuesItem("RU", "Russian Federation"),
            new ValuesItem("RW", "Rwanda"),
            new ValuesItem("SH", "Saint Helena"),
            new ValuesItem("KN", "Saint Kitts And Nevis"),
            new ValuesItem("LC", "Saint Lucia"),
            new ValuesItem("PM", "Saint Pierre And Miquelon"),
            new ValuesItem("VC", "Saint Vincent And The Grenadines"),
            new ValuesItem("WS", "Samoa"),
            new ValuesItem("SM", "San Marino"),
            new ValuesItem("ST", "Sao Tome And Principe"),
            new ValuesItem("SA", "Saudi Arabia"),
            new ValuesItem("SN", "Senegal"),
            new ValuesItem("CS", "Serbia And Montenegro"),
            new ValuesItem("SC", "Seychelles"),
            new ValuesItem("SL", "Sierra Leone"),
            new ValuesItem("SG", "Singapore"),
            new ValuesItem("SK", "Slovakia"),
            new ValuesItem("SI", "Slovenia"),
            new ValuesItem("SB", "Solomon Islands"),
            new ValuesItem("SO", "Somalia"),
            new ValuesItem("ZA", "South Africa"),
            new ValuesItem("GS", "South Georgia And The South Sandwich Islands"),
            new ValuesItem("ES", "Spain"),
            new ValuesItem("LK", "Sri Lanka"),
            new ValuesItem("SD", "Sudan"),
            new ValuesItem("SR", "Suriname"),
            new ValuesItem("SJ", "Svalbard And Jan Mayen"),
            new ValuesItem("SZ", "Swaziland"),
            new ValuesItem("SE", "Sweden"),
            new ValuesItem("CH", "Switzerland"),
            new ValuesItem("SY", "Syrian Arab Republic"),
            new ValuesItem("TW", "Taiwan, Province Of China"),
            new ValuesItem("TJ", "Tajikistan"),
            new ValuesItem("TZ", "Tanzania, United Republic Of"),
            new ValuesItem("TH", "Thailand"),
            new ValuesItem("TL", "Timor-Leste"),
            new ValuesItem("TG", "Togo"),
            new ValuesItem("TK", "Tokelau"),
            new ValuesItem("TO", "Tonga"),
            new ValuesItem("TT", "Trinidad And Tobago"),
            new ValuesItem("TN", "Tunisia"),
            new ValuesItem("TR", "Turkey"),
            new ValuesItem("TM", "Turkmenistan"),
            new ValuesItem("TC", "Turks And Caicos Islands"),
            new ValuesItem("TV", "Tuvalu"),
            new ValuesItem("UG", "Uganda"),
            new ValuesItem("UA", "Ukraine"),
            new ValuesItem("AE", "United Arab Emirates"),
            new ValuesItem("GB", "United Kingdom"),
            new ValuesItem("US", "United States"),
            new ValuesItem("UM", "United States Minor Outlying Islands"),
            new ValuesItem("UY", "Uruguay"),
            new ValuesItem("UZ", "Uzbekistan"),
            new ValuesItem("VU", "Vanuatu"),
            new ValuesItem("VA", "Vatican City State / Holy See"),
            new ValuesItem("VE", "Venezuela"),
            new ValuesItem("VN", "Viet Nam"),
            new ValuesItem("VG", "Virgin Islands, British"),
            new ValuesItem("VI", "Virgin Islands, U.S."),
            new ValuesItem("WF", "Wallis And Futuna"),
            new ValuesItem("EH", "Western Sahara"),
            new ValuesItem("YE", "Yemen"),
            new ValuesItem("ZM", "Zambia"),
            new ValuesItem("ZW", "Zimbabwe")
		};
	}
}
