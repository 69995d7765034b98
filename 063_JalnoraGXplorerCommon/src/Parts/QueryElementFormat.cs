/*
 * Keeps the display format of one query element: its axis, expand/collapse and filter modes,
 * ordering, subtotals, picture, colors, font, border and per-value styles. Most values are stored
 * in the parent element's property store under fixed "QueryElement..." keys. The axis,
 * expand/collapse, filter, order and subtotal settings are also cached in fields, and their
 * setters write a string form back to the parent. Serialize writes everything as attributes of a
 * "Format" XML element. Deserialize reads those attributes back and then rebuilds the colors,
 * border and font from the Style text. The On...Change methods update only the cached fields from
 * string values; OnOrderTypeChange also writes the parent's order property.
 */
using System;
using Jalnora.GXplorer.Runtime;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.GXplorer.Common.CustomTypes;
using System.Drawing;
using GeneXus.Utils;
using Jalnora.Architecture.Common.Collections;
using System.Xml;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Common.UserTypes;
using Jalnora.Architecture.Common.Services;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.Common.Parts
{
    /// <summary>
    /// The element name "Format" is the same name Serialize writes with WriteStartElement, so the
    /// imported and exported forms share one tag.
    /// </summary>
    [KmwElement( Name = "Format")]
    public class QueryElementFormat
    {
        /// <summary>
        /// Only these enum settings, plus order type, are kept in fields; Picture, Style, colors,
        /// font, border and the JSON collections keep no local copy and are read from and written
        /// to the parent on every access.
        /// </summary>
        private QueryElementAxis m_axis;
        private QueryElementExpandCollapse m_expandCollapse;
        private QueryElementFilterType m_filterType;
        private QueryElement m_parent;
        /// <summary>
        /// Starts true and changes only through IsAxisDefault, Deserialize, or OnAxisChange when
        /// the axis actually differs.
        /// </summary>
        private bool m_axis_isdefault = true;
        private QueryElementOrderType m_orderType;
        /// <summary>
        /// False until either constructor sets it to true; after that only ColorIsDefault,
        /// Deserialize and OnColorChange change it.
        /// </summary>
        private bool m_colorIsDefault;
        private QueryElementSubtotals m_subtotals;

        /// <summary>
        /// Dereferences parent at once, so parent must not be null. The caller's axis is written to
        /// the parent as a string, and every other setting starts at its default: expand all, show
        /// all, subtotals Yes, order None, empty picture and style.
        /// </summary>
        public QueryElementFormat(QueryElementAxis axis, QueryElement parent)
        {
            m_axis = axis;
            m_expandCollapse = QueryElementExpandCollapse.ExpandAllValues;
            m_filterType = QueryElementFilterType.ShowAllValues;
            m_subtotals = QueryElementSubtotals.Yes;
            m_parent = parent;
            // These three are pushed to the parent directly because the fields were assigned above
            // without going through their property setters.
            m_parent.SetPropertyValue("QueryElementAxisType", ConvertAxisTypeToString(axis));
            m_parent.SetPropertyValue("QueryElementExpandCollapse", ConvertExpandCollapseToString(m_expandCollapse));
            m_parent.SetPropertyValue("QueryElementFormatFilterType", ConvertFilterTypeToString(m_filterType));
            // From here on the assignments go through property setters, so each one writes its
            // value into the parent's property store.
            Picture = "";
            OrderType = QueryElementOrderType.None;
            // An empty collection typed by the parent's data type is turned to text and fed to the
            // string setter, which parses it back into a new collection unless the text is empty.
            OrderValues = new GenericJSONCollection(new GxSimpleCollection(), m_parent.DataType()).ConvertToString();
            ExpandedValues = new GenericJSONCollection(new GxSimpleCollection(), m_parent.DataType()).ConvertToString();
            ShowedValues = new GenericJSONCollection(new GxSimpleCollection(), m_parent.DataType()).ConvertToString();
            Style = "";
            // Value styles and conditional styles start as empty collections of ValueStyle and
            // ConditionalStyle items respectively.
            ValuesStyles = StylesCollection.NewCollection(typeof(ValueStyle)).ConvertToString();
            ConditionalStyles = StylesCollection.NewCollection(typeof(ConditionalStyle)).ConvertToString();
            m_colorIsDefault = true;
            m_parent.SetPropertyValue("QueryElementFormatSubtotals", ConvertSubtotalsToString(m_subtotals));
            CanDragToPages = true;
        }

        /// <summary>
        /// Same initialization as the other constructor, but the axis is always Hidden.
        /// </summary>
        public QueryElementFormat(QueryElement parent)
        {
            m_axis = QueryElementAxis.Hidden;
            m_expandCollapse = QueryElementExpandCollapse.ExpandAllValues;
            m_filterType = QueryElementFilterType.ShowAllValues;
            m_subtotals = QueryElementSubtotals.Yes;
            m_parent = parent;
            m_parent.SetPropertyValue("QueryElementAxisType", ConvertAxisTypeToString(m_axis));
            m_parent.SetPropertyValue("QueryElementExpandCollapse", ConvertExpandCollapseToString(m_expandCollapse));
            m_parent.SetPropertyValue("QueryElementFormatFilterType", ConvertFilterTypeToString(m_filterType));
            Picture = "";
            OrderType = QueryElementOrderType.None;
            OrderValues = new GenericJSONCollection(new GxSimpleCollection(), m_parent.DataType()).ConvertToString();
            ExpandedValues = new GenericJSONCollection(new GxSimpleCollection(), m_parent.DataType()).ConvertToString();
            ShowedValues = new GenericJSONCollection(new GxSimpleCollection(), m_parent.DataType()).ConvertToString();
            Style = "";
            ValuesStyles = StylesCollection.NewCollection(typeof(ValueStyle)).ConvertToString();
            ConditionalStyles = StylesCollection.NewCollection(typeof(ConditionalStyle)).ConvertToString();
            m_colorIsDefault = true;
            m_parent.SetPropertyValue("QueryElementFormatSubtotals", ConvertSubtotalsToString(m_subtotals));
            CanDragToPages = true;
        }

        public QueryElement Parent
        {
            get { return m_parent; }
        }

        /// <summary>
        /// Each enum-to-string converter returns the same spelling as the enum member, and an
        /// unlisted value falls back to that setting's default (Hidden here).
        /// </summary>
        private static string ConvertAxisTypeToString(QueryElementAxis axis)
        {
            switch (axis)
            {
                case QueryElementAxis.Column: return "Column";
                case QueryElementAxis.Data: return "Data";
                case QueryElementAxis.Hidden: return "Hidden";
                case QueryElementAxis.Page: return "Page";
                case QueryElementAxis.Row: return "Row";
                default: return "Hidden";
            }
        }

        /// <summary>
        /// These strings are the form BorderStyle stores in the parent and the form
        /// CreateStringStyle expects for its borderStyle argument, so they must stay identical to
        /// the cases in ConvertStringToBorderStyle.
        /// </summary>
        private static string ConvertBorderStyleToString(QueryElementBorderStyle style)
        {
            switch (style)
            {
                case QueryElementBorderStyle.None: return "id_boderNone";
                case QueryElementBorderStyle.Solid: return "id_boderSolid";
                default: return "id_boderNone";
            }
        }

        private static string ConvertExpandCollapseToString(QueryElementExpandCollapse expandCollapse)
        {
            switch (expandCollapse)
            {
                case QueryElementExpandCollapse.ExpandAllValues: return "ExpandAllValues";
                case QueryElementExpandCollapse.CollapseAllValues: return "CollapseAllValues";
                case QueryElementExpandCollapse.ExpandSomeValues: return "ExpandSomeValues";
                default: return "ExpandAllValues";
            }
        }

        private static string ConvertFilterTypeToString(QueryElementFilterType filterType)
        {
            switch (filterType)
            {
                case QueryElementFilterType.ShowAllValues: return "ShowAllValues";
                case QueryElementFilterType.HideAllValues: return "HideAllValues";
                case QueryElementFilterType.ShowSomeValues: return "ShowSomeValues";
                default: return "ShowAllValues";
            }
        }

        private static string ConvertOrderTypeToString(QueryElementOrderType orderType)
        {
            switch (orderType)
            {
                case QueryElementOrderType.None: return "None";
                case QueryElementOrderType.Ascending: return "Ascending";
                case QueryElementOrderType.Descending: return "Descending";
                case QueryElementOrderType.Custom: return "Custom";
                default: return "None";
            }
        }

        private static string ConvertSubtotalsToString(QueryElementSubtotals subtotals)
        {
            switch (subtotals)
            {
                case QueryElementSubtotals.Yes: return "Yes";
                case QueryElementSubtotals.Hidden: return "Hidden";
                case QueryElementSubtotals.No: return "No";
                default: return "Yes";
            }
        }

        /// <summary>
        /// A C# switch on a null string goes to the default, so a missing stored value reads back
        /// as None.
        /// </summary>
        private static QueryElementBorderStyle ConvertStringToBorderStyle(string style)
        {
            switch (style)
            {
                case "id_boderNone": return QueryElementBorderStyle.None;
                case "id_boderSolid": return QueryElementBorderStyle.Solid;
                default: return QueryElementBorderStyle.None;
            }
        }

        /// <summary>
        /// The string-to-enum converters are the exact inverses of the converters above, and any
        /// unknown text maps to the same defaults (Hidden, ExpandAllValues, ShowAllValues, None,
        /// Yes).
        /// </summary>
        private QueryElementAxis ConvertStringToAxisType(string axis)
        {
            switch (axis)
            {
                case "Column": return QueryElementAxis.Column;
                case "Data": return QueryElementAxis.Data;
                case "Hidden": return QueryElementAxis.Hidden;
                case "Page": return QueryElementAxis.Page;
                case "Row": return QueryElementAxis.Row;
                default: return QueryElementAxis.Hidden;
            }
        }

        private QueryElementExpandCollapse ConvertStringToExpandCollapse(string expandCollapse)
        {
            switch (expandCollapse)
            {
                case "ExpandAllValues": return QueryElementExpandCollapse.ExpandAllValues;
                case "CollapseAllValues": return QueryElementExpandCollapse.CollapseAllValues;
                case "ExpandSomeValues": return QueryElementExpandCollapse.ExpandSomeValues;
                default: return QueryElementExpandCollapse.ExpandAllValues;
            }
        }

        private QueryElementFilterType ConvertStringToFilterType(string filterType)
        {
            switch (filterType)
            {
                case "ShowAllValues": return QueryElementFilterType.ShowAllValues;
                case "HideAllValues": return QueryElementFilterType.HideAllValues;
                case "ShowSomeValues": return QueryElementFilterType.ShowSomeValues;
                default: return QueryElementFilterType.ShowAllValues;
            }
        }

        private QueryElementOrderType ConvertStringToOrderType(string orderType)
        {
            switch (orderType)
            {
                case "None": return QueryElementOrderType.None;
                case "Ascending": return QueryElementOrderType.Ascending;
                case "Descending": return QueryElementOrderType.Descending;
                case "Custom": return QueryElementOrderType.Custom;
                default: return QueryElementOrderType.None;
            }
        }

        private QueryElementSubtotals ConvertStringToSubtotals(string subtotals)
        {
            switch (subtotals)
            {
                case "Yes": return QueryElementSubtotals.Yes;
                case "Hidden": return QueryElementSubtotals.Hidden;
                case "No": return QueryElementSubtotals.No;
                default: return QueryElementSubtotals.Yes;
            }
        }

        /// <summary>
        /// Builds a semicolon-separated list of "name:value" pairs in a fixed order: color,
        /// backgroundColor, borderStyle, borderThickness, borderColor, fontFamily, fontSize,
        /// fontWeight, fontStyle, textDecoration. Parts whose input is empty are skipped. For
        /// example, empty colors, border style "id_boderSolid", border width " 2 " and a null font
        /// give "borderStyle:solid;borderThickness:2".
        /// </summary>
        public static string CreateStringStyle(Color foreColor, Color backColor, Font font, Color borderColor, string borderWidth, string borderStyle)
        {
            // Each part first adds ";" only when style already holds something, so the result
            // never starts with or doubles a separator.
            string style = "";
            string fontbold = "";
            string fontitalic = "";
            if (font != null)
            {
                if (font.Bold)
                    fontbold = "bold";
                if (font.Italic)
                    fontitalic = "italic";
            }
            // Color.Empty means "not set", so that color is left out of the style rather than
            // written as a value.
            if (!foreColor.IsEmpty)
            {
                style += style == "" ? "" : ";";
                style += "color:#" + GenericHelper.ColorToHexColor(foreColor);
            }
            if (!backColor.IsEmpty)
            {
                style += style == "" ? "" : ";";
                style += "backgroundColor:#" + GenericHelper.ColorToHexColor(backColor);
            }
            // Only the solid style is written; "id_boderNone" or any unknown text adds no
            // borderStyle part.
            if (ConvertStringToBorderStyle(borderStyle) == QueryElementBorderStyle.Solid)
            {
                style += style == "" ? "" : ";";
                style += "borderStyle:solid";

            }
            // borderWidth must not be null because Trim is called on it; a blank width adds no
            // part.
            if (borderWidth.Trim() != "")
            {
                style += style == "" ? "" : ";";
                style += "borderThickness:" + borderWidth.Trim();
            }

            if (!borderColor.IsEmpty)
            {
                style += style == "" ? "" : ";";
                style += "borderColor:#" + GenericHelper.ColorToHexColor(borderColor);
            }

            if (font != null && font.FontFamily != null)
            {
                style += style == "" ? "" : ";";
                style += "fontFamily:" + font.FontFamily.Name;
            }
            if (font != null && font.Size != 0)
            {
                style += style == "" ? "" : ";";
                // The size is formatted with the current culture, and
                // LoadStylePropertiesFromStringStyle parses it with float.Parse under the current
                // culture, so the two match when run under the same culture.
                style += "fontSize:" + font.Size.ToString().Trim();
            }
            if (fontbold != "")
            {
                style += style == "" ? "" : ";";
                style += "fontWeight:" + fontbold;
            }
            if (fontitalic != "")
            {
                style += style == "" ? "" : ";";
                style += "fontStyle:" + fontitalic;
            }

            // Underline is read straight from the font, unlike bold and italic, which go through
            // the string flags set above.
            if (font != null && font.Underline)
            {
                style += style == "" ? "" : ";";
                style += "textDecoration:underline";
            }

            return style;
        }

        /// <summary>
        /// Builds the style from this element's current properties; the BorderStyle enum is turned
        /// back into its stored string because the static overload takes the string form.
        /// </summary>
        public string CreateStringStyle()
        {
            return CreateStringStyle(ForeColor, BackColor, Font, BorderColor, BorderWidth, ConvertBorderStyleToString(this.BorderStyle));
        }

        /// <summary>
        /// Combines the three flags into one FontStyle. The result equals OR-ing Bold, Italic and
        /// Underline for each true flag, and it is Regular when all three are false.
        /// </summary>
        private FontStyle createFontStyle(bool fontbold, bool fontitalic, bool fontunderline)
        {
            FontStyle fstyle;
            if (fontitalic == true)
            {
                if (fontbold == true)
                {
                    if (fontunderline == true) fstyle = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline;
                    else fstyle = FontStyle.Bold | FontStyle.Italic;
                }
                else
                {
                    if (fontunderline == true) fstyle = FontStyle.Italic | FontStyle.Underline;
                    else fstyle = FontStyle.Italic;
                }
            }
            else
            {
                if (fontbold == true)
                {
                    if (fontunderline == true) fstyle = FontStyle.Bold | FontStyle.Underline;
                    else fstyle = FontStyle.Bold;
                }
                else
                {
                    if (fontunderline == true) fstyle = FontStyle.Underline;
                    else fstyle = FontStyle.Regular;
                }
            }
            return fstyle;
        }


        /// <summary>
        /// Parses Style in the format CreateStringStyle writes and sets ForeColor, BackColor,
        /// BorderStyle, BorderWidth, BorderColor and Font from it. A property whose key is absent
        /// keeps its current value, and unknown keys are ignored.
        /// </summary>
        public void LoadStylePropertiesFromStringStyle()
        {
            char[] style_separator = { ';' };
            char[] style_property_separator = { ':' };
            // An empty Style splits into one empty entry, which matches no case, so nothing
            // changes.
            string[] stylesDef = Style.Split(style_separator);
            string fontfamily = "";
            float fontsize = 0;
            bool fontbold = false;
            bool fontitalic = false;
            bool fontunderline = false;
            foreach (string styleDef in stylesDef)
            {
                // Each entry is split on every ':', and only the text between the first and second
                // colon is used as the value.
                string[] styleProperty = styleDef.Split(style_property_separator);
                switch (styleProperty[0])
                {
                    case "color":
                        // A leading "#" is stripped before conversion, matching the "#"
                        // CreateStringStyle adds in front of each hex color.
                        this.ForeColor = GenericHelper.HexColorToColor(styleProperty[1].Replace("#", ""));
                        break;
                    case "backgroundColor":
                        this.BackColor = GenericHelper.HexColorToColor(styleProperty[1].Replace("#", ""));
                        break;
                    case "borderStyle":
                        // Any border style other than "solid", ignoring case and spaces, resets
                        // the border to None.
                        if (styleProperty[1].ToLower().Trim() == "solid")
                            this.BorderStyle = QueryElementBorderStyle.Solid;
                        else this.BorderStyle = QueryElementBorderStyle.None;
                        break;
                    case "borderThickness":
                        this.BorderWidth = styleProperty[1].Trim();
                        break;
                    case "borderColor":
                        this.BorderColor = GenericHelper.HexColorToColor(styleProperty[1].Replace("#", ""));
                        break;
                    case "fontFamily":
                        fontfamily = styleProperty[1];
                        break;
                    case "fontSize":
                        // A size that fails to parse becomes 0, which stops the font from being
                        // built below.
                        try
                        {
                            fontsize = float.Parse(styleProperty[1]);
                        }
                        catch (Exception)
                        {
                            fontsize = 0;
                        }
                        break;
                    case "fontWeight":
                        fontbold = styleProperty[1].ToLower().Trim() == "bold";
                        break;
                    case "fontStyle":
                        fontitalic = styleProperty[1].ToLower().Trim() == "italic";
                        break;

                    case "textDecoration":
                        // Unlike the other flags, this value is lowercased but not trimmed, so
                        // "underline " with a trailing space does not count.
                        fontunderline = styleProperty[1].ToLower() == "underline";
                        break;
                }
                // This runs after every entry, so once family and a positive size have both been
                // seen the font is rebuilt on each later entry. The last rebuild therefore carries
                // all bold, italic and underline flags read so far, whatever their order relative
                // to family and size.
                if (fontfamily.Trim() != "" && fontsize > 0)
                {
                    FontStyle fs = this.createFontStyle(fontbold, fontitalic, fontunderline);
                    // If the Font constructor throws, the error is swallowed and Font keeps its
                    // previous value.
                    try
                    {
                        Font font = new Font(fontfamily, fontsize, fs);
                        this.Font = font;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }


        /// <summary>
        /// Setting the axis writes its string form to the parent; IsAxisDefault is left unchanged.
        /// </summary>
        [KmwElement( Type=KmwElementType.Attribute)]
        public QueryElementAxis Axis
        {
            get { return m_axis; }
            set
            {
                m_axis = value;
                m_parent.SetPropertyValue("QueryElementAxisType", ConvertAxisTypeToString(m_axis));
            }
        }

        [KmwElement( Type = KmwElementType.Attribute )]
        public QueryElementExpandCollapse ExpandCollapse
        {
            get { return m_expandCollapse; }
            set
            {
                m_expandCollapse = value;
                m_parent.SetPropertyValue("QueryElementExpandCollapse", ConvertExpandCollapseToString(m_expandCollapse));
            }
        }

        [KmwElement( Type = KmwElementType.Attribute )]
        public QueryElementFilterType FilterType
        {
            get { return m_filterType; }
            set
            {
                m_filterType = value;
                m_parent.SetPropertyValue("QueryElementFormatFilterType", ConvertFilterTypeToString(m_filterType));
            }
        }

        /// <summary>
        /// Picture keeps no field; the getter and setter go straight to the parent's
        /// "QueryElementPicture" value.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public string Picture
        {
            get
            {
                return m_parent.GetPropertyValue<string>("QueryElementPicture");
            }
            set
            {
                m_parent.SetPropertyValue("QueryElementPicture", value);
            }
        }

        [KmwElement( Type = KmwElementType.Attribute )]
        public QueryElementSubtotals Subtotals
        {
            get
            {
                return m_subtotals;
            }
            set
            {
                m_subtotals = value;
                m_parent.SetPropertyValue("QueryElementFormatSubtotals", ConvertSubtotalsToString(m_subtotals));
            }
        }

        /// <summary>
        /// Stored only in the parent as a bool, with no local copy.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public bool CanDragToPages
        {
            get { return m_parent.GetPropertyValue<bool>("QueryElementFormatCanDragToPages"); }
            set { m_parent.SetPropertyValue("QueryElementFormatCanDragToPages", value); }
        }

        /// <summary>
        /// m_orderType and the parent's "QueryElementOrderType" string are kept in step only
        /// through this setter.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public QueryElementOrderType OrderType
        {
            get { return m_orderType; }
            set
            {
                m_orderType = value;
                m_parent.SetPropertyValue("QueryElementOrderType", ConvertOrderTypeToString(m_orderType));
            }
        }

        /// <summary>
        /// The private ...Custom accessors hold the typed collections in the parent, and their
        /// setters ignore null so a stored collection is never cleared that way.
        /// </summary>
        private GenericJSONCollection OrderTypeValuesCustom
        {
            get
            {
                GenericJSONCollection obj = m_parent.GetPropertyValue<GenericJSONCollection>("QueryElementOrderTypeValues");
                return obj;
            }
            set
            {
                if (value != null)
                {
                    m_parent.SetPropertyValue("QueryElementOrderTypeValues", value);
                }
            }
        }

        private StylesCollection ValuesStylesCustom
        {
            get
            {
                StylesCollection obj = m_parent.GetPropertyValue<StylesCollection>("QueryElementFormatValuesStyles");
                return obj;
            }
            set
            {
                if (value != null)
                {
                    m_parent.SetPropertyValue("QueryElementFormatValuesStyles", value);
                }
            }
        }

        private StylesCollection ConditionalStylesCustom
        {
            get
            {
                StylesCollection obj = m_parent.GetPropertyValue<StylesCollection>("QueryElementFormatConditionalStyles");
                return obj;
            }
            set
            {
                if (value != null)
                {
                    m_parent.SetPropertyValue("QueryElementFormatConditionalStyles", value);
                }
            }
        }

        /// <summary>
        /// The getter returns the parent's stored text, and the setter ignores null. Setting Style
        /// does not update colors or font; that happens only in LoadStylePropertiesFromStringStyle.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public string Style
        {
            get
            {
                return m_parent.GetPropertyValueString("QueryElementFormatStyle");
            }
            set
            {
                if (value != null)
                {
                    m_parent.SetPropertyValue("QueryElementFormatStyle", value);
                }
            }
        }

        [KmwElement( Type = KmwElementType.Attribute )]
        public string OrderValues
        {
            // When the parent holds no collection the getter returns "[]", so callers and
            // Serialize always get JSON array text.
            get
            {
                if (this.OrderTypeValuesCustom == null) return "[]";
                else return this.OrderTypeValuesCustom.ConvertToString();
            }
            set
            {
                // An empty string is ignored and leaves the previous collection in place. Any
                // other value is parsed as JSON and stored as a new collection.
                if (value != "")
                {
                    GxSimpleCollection coll = new GxSimpleCollection();
                    coll.FromJSonString(value);
                    // The collection is tagged with the parent's current data type, so values are
                    // typed by whatever the parent reports at the moment the value is set.
                    GeneXusType valueGxType = m_parent.DataType();

                    OrderTypeValuesCustom = new GenericJSONCollection(coll, valueGxType);
                }
            }
        }

        /// <summary>
        /// Works like OrderValues but uses the "QueryElementExpandedValues" key.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public string ExpandedValues
        {
            get
            {
                if (this.ExpandedValuesCustom == null) return "[]";
                else return this.ExpandedValuesCustom.ConvertToString();
            }
            set
            {
                if (value != "")
                {
                    GxSimpleCollection coll = new GxSimpleCollection();
                    coll.FromJSonString(value);
                    GeneXusType valueGxType = m_parent.DataType();
                    ExpandedValuesCustom = new GenericJSONCollection(coll, valueGxType);
                }
            }
        }

        /// <summary>
        /// Works like the JSON value lists, but the collection holds ValueStyle items built through
        /// StylesCollection rather than plain values typed by the parent's data type.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public string ValuesStyles
        {
            get
            {
                if (this.ValuesStylesCustom == null) return "[]";
                else return this.ValuesStylesCustom.ConvertToString();
            }
            set
            {
                if (value != "")
                {
                    // The base collection comes from NewBaseCollection and is cast to
                    // GxSimpleCollection to parse the JSON, so that cast must hold for the
                    // collection it returns.
                    GxObjectCollectionBase coll = StylesCollection.NewBaseCollection(typeof(ValueStyle));
                    ((GxSimpleCollection)coll).FromJSonString(value);
                    ValuesStylesCustom = new StylesCollection(coll, typeof(ValueStyle));
                }
            }
        }

        /// <summary>
        /// Same as ValuesStyles, but for ConditionalStyle items under the
        /// "QueryElementFormatConditionalStyles" key.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public string ConditionalStyles
        {
            get
            {
                if (this.ConditionalStylesCustom == null) return "[]";
                else return this.ConditionalStylesCustom.ConvertToString();
            }
            set
            {
                if (value != "")
                {
                    GxObjectCollectionBase coll = StylesCollection.NewBaseCollection(typeof(ConditionalStyle));
                    ((GxSimpleCollection)coll).FromJSonString(value);
                    ConditionalStylesCustom = new StylesCollection(coll, typeof(ConditionalStyle));
                }
            }
        }

        /// <summary>
        /// Works like OrderValues but uses the "QueryElementFormatShowedValues" key.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public string ShowedValues
        {
            get
            {
                if (this.ShowedValuesCustom == null) return "[]";
                else return this.ShowedValuesCustom.ConvertToString();
            }
            set
            {
                if (value != "")
                {
                    GxSimpleCollection coll = new GxSimpleCollection();
                    coll.FromJSonString(value);
                    GeneXusType valueGxType = m_parent.DataType();
                    ShowedValuesCustom = new GenericJSONCollection(coll, valueGxType);
                }
            }
        }

        private GenericJSONCollection ExpandedValuesCustom
        {
            get
            {
                GenericJSONCollection obj = m_parent.GetPropertyValue<GenericJSONCollection>("QueryElementExpandedValues");
                return obj;
            }
            set
            {
                if (value != null)
                {
                    m_parent.SetPropertyValue("QueryElementExpandedValues", value);
                }
            }
        }

        private GenericJSONCollection ShowedValuesCustom
        {
            get
            {
                GenericJSONCollection obj = m_parent.GetPropertyValue<GenericJSONCollection>("QueryElementFormatShowedValues");
                return obj;
            }
            set
            {
                if (value != null)
                {
                    m_parent.SetPropertyValue("QueryElementFormatShowedValues", value);
                }
            }
        }

        /// <summary>
        /// Font and the three colors keep no field; each getter casts whatever object the parent
        /// holds under its key, so the parent must hold a value of that type there.
        /// </summary>
        public Font Font
        {
            get
            {
                return (Font)m_parent.GetPropertyValue("QueryElementFont");
            }
            set
            {
                m_parent.SetPropertyValue("QueryElementFont", value);
            }
        }

        public Color ForeColor
        {
            get
            {
                return (Color)m_parent.GetPropertyValue("QueryElementForeColor");
            }
            set
            {
                m_parent.SetPropertyValue("QueryElementForeColor", value);
            }
        }

        public Color BackColor
        {
            get
            {
                return (Color)m_parent.GetPropertyValue("QueryElementBackColor");
            }
            set
            {
                m_parent.SetPropertyValue("QueryElementBackColor", value);
            }
        }

        public Color BorderColor
        {
            get
            {
                return (Color)m_parent.GetPropertyValue("QueryElementBorderColor");
            }
            set
            {
                m_parent.SetPropertyValue("QueryElementBorderColor", value);
            }
        }

        public string BorderWidth
        {
            get
            {
                return m_parent.GetPropertyValue<string>("QueryElementBorderWidth");
            }
            set
            {
                m_parent.SetPropertyValue("QueryElementBorderWidth", value);
            }
        }

        /// <summary>
        /// Stored in the parent as "id_boderNone" or "id_boderSolid" and converted back on each
        /// read, so any other stored text reads as None.
        /// </summary>
        public QueryElementBorderStyle BorderStyle
        {
            get
            {
                return ConvertStringToBorderStyle(m_parent.GetPropertyValue<string>("QueryElementBorderStyle"));
            }
            set
            {
                m_parent.SetPropertyValue("QueryElementBorderStyle", ConvertBorderStyleToString(value));
            }
        }

        /// <summary>
        /// Exposed as its own attribute and written by Serialize. Setting Axis does not change it,
        /// but OnAxisChange sets it together with a real axis change.
        /// </summary>
        [KmwElement( Type = KmwElementType.Attribute )]
        public bool IsAxisDefault
        {
            get { return this.m_axis_isdefault; }
            set { this.m_axis_isdefault = value; }
        }

        [KmwElement( Type = KmwElementType.Attribute )]
        public bool ColorIsDefault
        {
            get { return m_colorIsDefault; }
            set { m_colorIsDefault = value; }
        }

        /// <summary>
        /// Writes one "Format" element whose attributes are read back by Deserialize. Enum settings
        /// are written from the cached fields. The collection attributes use their JSON getters,
        /// and booleans are lowercased to "true" or "false".
        /// </summary>
        internal void Serialize(XmlWriter xtw)
        {
            xtw.WriteStartElement("Format");
            string axis = ConvertAxisTypeToString(m_axis);
            string expandCollapse = ConvertExpandCollapseToString(m_expandCollapse);
            string subtotals = ConvertSubtotalsToString(m_subtotals);
            string filterType = ConvertFilterTypeToString(m_filterType);           
            string orderType = ConvertOrderTypeToString(this.OrderType);
            
            xtw.WriteAttributeString("Axis", axis);
            xtw.WriteAttributeString("IsAxisDefault", m_axis_isdefault.ToString().ToLower());
            xtw.WriteAttributeString("ExpandCollapse", expandCollapse);
            xtw.WriteAttributeString("ExpandedValues", ExpandedValues);
            xtw.WriteAttributeString("FilterType", filterType);
            xtw.WriteAttributeString("ShowedValues", ShowedValues);
            xtw.WriteAttributeString("Picture", this.Picture);
            xtw.WriteAttributeString("OrderType", orderType);
            xtw.WriteAttributeString("OrderValues", OrderValues);
            // Style is rebuilt from the current colors, font and border and stored back into the
            // parent before it is written. The exported Style therefore reflects those properties,
            // not the last Style text that was set.
            string format = this.CreateStringStyle();
            Style = format;
            xtw.WriteAttributeString("Style", Style);
            xtw.WriteAttributeString("ValuesStyles", ValuesStyles);
            xtw.WriteAttributeString("ConditionalStyles", ConditionalStyles);
            xtw.WriteAttributeString("ColorIsDefault", ColorIsDefault.ToString().ToLower());
            xtw.WriteAttributeString("Subtotals", subtotals);
            xtw.WriteAttributeString("CanDragToPages", CanDragToPages.ToString().ToLower());
            xtw.WriteEndElement();
        }

        /// <summary>
        /// Each attribute falls back to a default when absent, and values are trimmed before they
        /// are converted. The enum strings are parsed by QueryFieldFormat's converters rather than
        /// the private ones in this class.
        /// </summary>
        internal void Deserialize(XmlNode node)
        {
            // With no Axis attribute the axis becomes Row, unlike the Hidden default used by the
            // single-argument constructor.
            Axis = node.Attributes["Axis"] != null ? QueryFieldFormat.ConvertStringtoQueryElementAxis(node.Attributes["Axis"].Value.Trim()) : QueryElementAxis.Row;
            IsAxisDefault = node.Attributes["IsAxisDefault"] != null ? node.Attributes["IsAxisDefault"].Value.Trim().ToLower() == "true" : true;
            ExpandCollapse = node.Attributes["ExpandCollapse"] != null ? QueryFieldFormat.ConvertStringtoQueryElementExpandCollapse(node.Attributes["ExpandCollapse"].Value.Trim()) : QueryElementExpandCollapse.ExpandAllValues;
            // The collection attributes default to "[]". An attribute that is present but empty is
            // ignored by the setter, which keeps the existing collection.
            ExpandedValues = node.Attributes["ExpandedValues"] != null ? node.Attributes["ExpandedValues"].Value.Trim() : "[]";
            FilterType = node.Attributes["FilterType"] != null ? QueryFieldFormat.ConvertStringtoQueryElementFilterType(node.Attributes["FilterType"].Value.Trim()) : QueryElementFilterType.ShowAllValues;
            ShowedValues = node.Attributes["ShowedValues"] != null ? node.Attributes["ShowedValues"].Value.Trim() : "[]";
            this.Picture = node.Attributes["Picture"] != null ? node.Attributes["Picture"].Value.Trim() : "";
            OrderType = node.Attributes["OrderType"] != null ? QueryFieldFormat.ConvertStringtoQueryElementOrderType(node.Attributes["OrderType"].Value.Trim()) : QueryElementOrderType.None;
            OrderValues = node.Attributes["OrderValues"] != null ? node.Attributes["OrderValues"].Value.Trim() : "[]";
            // Assigned to the field directly, which has the same effect as the ColorIsDefault
            // setter.
            m_colorIsDefault = node.Attributes["ColorIsDefault"] != null ? node.Attributes["ColorIsDefault"].Value.Trim().ToLower() == "true" : true;            
            Subtotals = node.Attributes["Subtotals"] != null ? QueryFieldFormat.ConvertStringtoQueryElementSubtotals(node.Attributes["Subtotals"].Value.Trim()) : QueryElementSubtotals.Yes;
            this.CanDragToPages = node.Attributes["CanDragToPages"] != null ? node.Attributes["CanDragToPages"].Value.Trim().ToLower() == "true" : true;
            // Style must be assigned before LoadStylePropertiesFromStringStyle runs at the end,
            // because that call derives colors, border and font from it.
            Style = node.Attributes["Style"] != null ? node.Attributes["Style"].Value.Trim() : "";
            this.ValuesStyles = node.Attributes["ValuesStyles"] != null ? node.Attributes["ValuesStyles"].Value.Trim() : "[]";
            this.ConditionalStyles = node.Attributes["ConditionalStyles"] != null ? node.Attributes["ConditionalStyles"].Value.Trim() : "[]";
            LoadStylePropertiesFromStringStyle();
        }

        /// <summary>
        /// If Deserialize throws partway, every property set before the failure keeps its new
        /// value, and only the axis is forced to Hidden. The resolver argument is not used.
        /// </summary>
        public void KmwImport(XmlNode element, IReferenceResolver resolver)
        {
            try
            {
                this.Deserialize(element);
            }
            catch (Exception)
            {
                this.Axis = QueryElementAxis.Hidden;
            }            
        }

        /// <summary>
        /// The new format carries only the axis; no other setting is copied.
        /// </summary>
        public QueryFieldFormat ToQueryFieldFormat()
        {
            return new QueryFieldFormat(Axis);
        }

        /// <summary>
        /// Maps the string to an axis (unknown text becomes Hidden) and writes only the field, not
        /// the parent's property. isdefault is applied only when the axis actually changes. For
        /// example, a "Row" call on an element already in Row leaves IsAxisDefault unchanged.
        /// </summary>
        public void OnAxisChange(bool isdefault, string value)
        {
            QueryElementAxis newValue = ConvertStringToAxisType(value);
            if (m_axis != newValue)
            {
                m_axis = newValue;
                m_axis_isdefault = isdefault;
            }
        }

        /// <summary>
        /// Updates only the cached field; unknown text becomes ExpandAllValues, and the parent's
        /// stored string is not rewritten.
        /// </summary>
        public void OnExpandCollapseChange(string value)
        {
            QueryElementExpandCollapse newValue = ConvertStringToExpandCollapse(value);
            if (m_expandCollapse != newValue)
            {
                m_expandCollapse = newValue;
            }
        }

        /// <summary>
        /// Updates only the cached field; unknown text becomes ShowAllValues.
        /// </summary>
        public void OnFilterTypeChange(string value)
        {
            QueryElementFilterType newValue = ConvertStringToFilterType(value);
            if (m_filterType != newValue)
            {
                m_filterType = newValue;
            }
        }

        /// <summary>
        /// Unlike the other handlers this one assigns through the OrderType property, so a real
        /// change also rewrites the parent's "QueryElementOrderType" value.
        /// </summary>
        public void OnOrderTypeChange(string value)
        {
            QueryElementOrderType newValue = ConvertStringToOrderType(value);
            if (OrderType != newValue)
            {
                OrderType = newValue;
            }
        }

        /// <summary>
        /// Only the flag changes; no color values are touched.
        /// </summary>
        public void OnColorChange(bool isDefault)
        {
            if (m_colorIsDefault != isDefault)
            {
                m_colorIsDefault = isDefault;
            }
        }

        /// <summary>
        /// Updates only the cached field; unknown text becomes Yes, and the parent's
        /// "QueryElementFormatSubtotals" string is not rewritten.
        /// </summary>
        public void OnPropertySubtotalsValueChange(string value)
        {
            QueryElementSubtotals newValue = ConvertStringToSubtotals(value);
            if (m_subtotals != newValue)
            {
                m_subtotals = newValue;
            }
        }
    }
}
