/*
 * Converts property values from an older export format into the forms the knowledge-manager model
 * expects. Some values are written straight to an XmlWriter as Property elements with Name and
 * Value children. GetTypePropertyValue maps a legacy Type node to eDBType, may first emit date,
 * hour, collection and length properties, and then writes either Type or ATTCUSTOMTYPE. A
 * caller-owned list of names, passed by reference, is shared across those writes so that each name
 * is emitted once and the first write wins. The other static helpers are pure string mappers for
 * references, enum lists, initial values, value ranges, colors, fonts, booleans and lengths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language;
using CaldaTro.Common;
using CaldaTro.Common.Converters;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using Jalnora.Packages.KnowledgeManager.Resources;

using Messages = Jalnora.Packages.KnowledgeManager.Resources.Messages;

namespace Jalnora.Packages.KnowledgeManager.Conversion
{
    internal class PropertiesConverter
    {
        /// <summary>
        /// Writes the property only if its name is not already in filterProps, then records the
        /// name, so later values for the same name are dropped. The list is created when null and
        /// passed by reference so the caller keeps it across calls. Names are compared exactly and
        /// case-sensitively by List.Contains.
        /// </summary>
        public static void WriteProperty(XmlWriter writer, string name, string value, ref List<string> filterProps)
        {
            if (filterProps == null)
                filterProps = new List<string>();

            if (!filterProps.Contains(name))
            {			
			    WriteProperty(writer, name, value);
                filterProps.Add(name);
            }
        }

        /// <summary>
        /// Emits one Property element with Name and Value children at the writer's current
        /// position, with no duplicate check.
        /// </summary>
        public static void WriteProperty(XmlWriter writer, string name, string value)
        {
            writer.WriteStartElement("Property");
            writer.WriteElementString("Name", name);
            writer.WriteElementString("Value", value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes nothing when properties or its Type child is missing, and returns true in every
        /// case. objInfo is only read to avoid overriding date and hour formats it already defines.
        /// </summary>
        public static bool GetTypePropertyValue(string nodeName, string objName, XmlNode properties, XmlNode objInfo, XpzConverter.ConverterContext ctxt, XmlWriter writer, ref List<string> filterProps)
        {
            if (properties != null)
            {
                XmlNode typeNode = properties.SelectSingleNode("Type");

                if (typeNode != null)
                {
                    string typeValue = XmlNodeHelper.ReadStr(typeNode, null);
                    // Fallback: when typeValue ends up as neither an integer nor an eDBType name,
                    // the attribute stays NUMERIC.
                    eDBType newType = eDBType.NUMERIC;
                    
                    // A UserDefType already in the source skips the description lookup further
                    // down and is the only way to reach the business-component check.
                    string userDefType = XmlNodeHelper.ReadStr(properties, "UserDefType", null);

                    int len;

                    // Map old types to the new types
                    if (typeValue == "Numeric")
                        typeValue = eDBType.NUMERIC.ToString();
                    else if (typeValue == "Character")
                        typeValue = eDBType.CHARACTER.ToString();
                    else if (typeValue == "Bitmap")
                        typeValue = eDBType.BITMAP.ToString();
                    else if (typeValue == "ShortVarChar")
                        typeValue = eDBType.VARCHAR.ToString();
                    else if (typeValue == "VarChar")
                        typeValue = eDBType.VARCHAR.ToString();
                    else if (typeValue == "BLOb")
                        typeValue = eDBType.LONGVARCHAR.ToString();                                        
                    else if (typeValue == "Date")
                        typeValue = eDBType.DATE.ToString();
                    else if (typeValue == "TimeDate")
                    {
                        // Outside variables, Length and Decimals choose default date and hour
                        // pictures. Each is written only when objInfo has no explicit format of
                        // its own.
                        typeValue = eDBType.DATETIME.ToString();

                        if (nodeName != "Variable")
                        {
                            // Check if the datetime include date picture
                            if (XmlNodeHelper.TryReadInt(properties, "Length", out len))
                            {
                                // Length 10 gives the long date format and 0 gives no date; any
                                // other length leaves the date format unset.
                                if (len == 10 && XmlNodeHelper.ReadStr(objInfo, "Property[Name='idDATEFORMAT']/Value", null) == null)
                                    WriteProperty(writer, "idDATEFORMAT", "idDATEFORMAT_LONG", ref filterProps);
                                else if (len == 0 && XmlNodeHelper.ReadStr(objInfo, "Property[Name='idDATEFORMAT']/Value", null) == null)
                                    WriteProperty(writer, "idDATEFORMAT", "idDATEFORMAT_NONE", ref filterProps);
                            }

                            // Check if the datetime include time picture
                            if (XmlNodeHelper.TryReadInt(properties, "Decimals", out len))
                            {
                                // len is reused from the Length read. Decimals 8 gives hours,
                                // minutes and seconds, and 2 gives hours only; other values write
                                // nothing.
                                if (len == 8 && XmlNodeHelper.ReadStr(objInfo, "Property[Name='idHOURFORMAT']/Value", null) == null)
                                    WriteProperty(writer, "idHOURFORMAT", "idHOURFORMAT_HOURMINSEC", ref filterProps);
                                else if (len == 2 && XmlNodeHelper.ReadStr(objInfo, "Property[Name='idHOURFORMAT']/Value", null) == null)
                                    WriteProperty(writer, "idHOURFORMAT", "idHOURFORMAT_ONLYHOUR", ref filterProps);
                            }

                        }
                    }
                    else if (typeValue == "UserDefinedType")
                        typeValue = eDBType.UNKNOWN.ToString();
                    else if (typeValue == "Boolean")
                        typeValue = eDBType.BOOLEAN.ToString();

                    // If type property is a Integer
                    int type;
                    // Integer codes that are defined eDBType values are cast directly, and
                    // undefined codes take the branch below. AttCollection and Length written
                    // there go through filterProps, so they block any later write of those names
                    // through the same list.
                    if (Int32.TryParse(typeValue, out type))
                    {
                        // Check type exists
                        if (!Enum.IsDefined(typeof(eDBType), type))
                        {
                            // Check if type is a image (this case will be difference, because is to set
                            // Image as Character type + AttCollection = true
                            if (type == 22)
                            {
                                // set type conversion (character)
                                typeValue = eDBType.CHARACTER.ToString();

                                // Get the typed from KM file
                                newType = (eDBType)Enum.Parse(typeof(eDBType), typeValue);

                                // Set the attribute as a Image collection
                                WriteProperty(writer, "AttCollection", true.ToString(), ref filterProps);

                                // Because image is a features that doesn't have Length in Properties, we set as 1024
                                WriteProperty(writer, "Length", "1024", ref filterProps);
                            }
                            else
                            {
                                // Force the UNKNOWN type
                                newType = eDBType.UNKNOWN;

                                // Get the KM type
                                userDefType = new AttCustomType(type.ToString(), (int)newType).GetDescription(ctxt.Model);

                                // When the model has no description for the code, the error is
                                // logged and conversion continues with UNKNOWN instead of
                                // stopping.
                                if (string.IsNullOrEmpty(userDefType))
                                {
                                    // Not recognized abstract type
                                	CommonServices.Output.AddErrorLine(Messages.FormatConversionUnknownType(nodeName, objName, type));
                                }
                            }
                        }
                        else
                            newType = (eDBType)type;
                    }
                    else if (Enum.IsDefined(typeof(eDBType), typeValue))
                    {
                        // there are somes types that weren't mapped as expected - we will treat this cases
                        newType = (eDBType)Enum.Parse(typeof(eDBType), typeValue);
                    }

                    // Create the user defined type dependency
                    if (userDefType == null)
                        userDefType = new AttCustomType(null, (int)newType).GetDescription(ctxt.Model);
                    else if (newType == eDBType.GX_USRDEFTYP)
                    {
                        // The object name is the text before the first dot. It is the whole string
                        // when there is no dot or the dot is at index 0; for example,
                        // Customer.Line gives Customer.
                        int dotPos = userDefType.IndexOf('.');
                        string bcObj = dotPos > 0 ? userDefType.Substring(0, dotPos) : userDefType;

                        if (ctxt.IsBC(bcObj))
                        {
                            // For a business component the type becomes GXOBJECT and the name gets
                            // a leading T, so Customer.Line becomes TCustomer.Line.
                            newType = eDBType.GXOBJECT;
                            userDefType = userDefType.Insert(0, "T");
                        }
                    }

                    // With no description the enum name is written as Type; otherwise the
                    // description is written with its category prefix.
                    if (string.IsNullOrEmpty(userDefType))
                        WriteProperty(writer, "Type", newType.ToString(), ref filterProps);
                    else
                        WriteProperty(writer, "ATTCUSTOMTYPE", GetCategorizedType(newType, userDefType), ref filterProps);
                }
            }

            return true;
        }

        #region Map Property Names And Values

        /// <summary>
        /// Matches a 1-4 digit year, then 1-2 digit month and day separated by hyphens. It allows
        /// an optional hour, minutes and seconds and an a, p, am or pm marker.
        /// </summary>
        private static readonly Regex m_DateProperty =
            new Regex(@"^\d{1,4}-\d{1,2}-\d{1,2}(\s+\d{1,2}(:\d{1,2}(:\d{1,2})?)?([ap][m]?)?)?$", RegexOptions.Compiled);

        /// <summary>
        /// A single double-quoted or single-quoted string with no inner quote of the same kind,
        /// used to recognise lists of quoted strings.
        /// </summary>
        private const string m_AuxValueRangeString = @"(""[^""]*""|'[^']*')";

        /// <summary>
        /// Selects a rule by property name, compared case-sensitively. Names without a rule, and
        /// values a rule does not recognise, reach the final return unchanged.
        /// </summary>
        public static string GetPropertyValue(string name, string value)
        {
            string type, val;

            // Only a reference of class 13 with a non-empty name is rewritten; other references
            // keep their original text.
            if (string.Compare(name, "MasterPage") == 0)
            {
                // MASTER_PAGE expects a reference such as [ObjClass:Name]
                if (GetObjectReference(value, out type, out val) && type == "13" && !string.IsNullOrEmpty(val))
                {
                    // MASTER_PAGE = [13:Name] becomes:
                    // MASTER_PAGE=HName
                    return String.Format("H{0}", val);
                }
            }
            else if (string.Compare(name, "AttFileTypeAtt") == 0 ||
                     string.Compare(name, "AttFileNameAtt") == 0)
            {
                // ATT_FILE_TYPE_ATT and ATT_FILE_NAME_ATT expect a reference such as [ObjClass:Name] (same class)
                if (GetObjectReference(value, out type, out val) && !string.IsNullOrEmpty(val))
                {
                    // ATT_FILE_TYPE_ATT = [ObjClass:Att] becomes:
                    // ATT_FILE_TYPE_ATT=Att
                    return val;
                }
            }
            else if (string.Compare(name, "CLUSTERIDX") == 0)
            {
                // CLUSTERIDX expects a reference such as [100:"Name"]
                if (GetObjectReference(value, out type, out val) && type == "100" && !string.IsNullOrEmpty(val))
                {
                    // CLUSTERIDX = [100:"Name"] becomes:
                    // CLUSTERIDX="Name"
                    return val.Substring(1, val.Length - 2);
                }
            }
            else if (string.Compare(name, "Theme") == 0)
            {
                // Theme can be a reference such as [-1:""] (None) or [44:"Name"]
                int objClassCode;
                // The -1 test comes after the non-empty check. For [-1:""] the name is the two
                // quote characters, so it passes and yields an empty string. Other codes become a
                // class Guid joined with a hyphen to the name, quotes included.
                if (GetObjectReference(value, out type, out val) && !string.IsNullOrEmpty(val) && int.TryParse(type, out objClassCode))
                {
                    // Theme = [-1:""] becomes:
                    // Note: Theme is empty to indicate (None) and this is the same as null too
                    // Theme=
                    if (objClassCode == -1)
                        return string.Empty;

                    // Theme = [44:"Name"] becomes:
                    // Theme=GXobject:Name
                    Guid guid = ObjClass.FromShortObjClass(objClassCode);
                    return String.Format("{0}-{1}", guid, val);
                }
            }
            else if (string.Compare(name, "ParentLanguage") == 0)
            {
                // Needs class 28. Lower-cased names that lack their first letter, such as nglish,
                // are restored. The simplifiedchinese and panish cases only get an S prefixed, so
                // the rest keeps its original casing.
                if (GetObjectReference(value, out type, out val) && type == "28" && !string.IsNullOrEmpty(val))
                {
                    // handle the case that languages with more than 1 word were not converted to key words
                    // for ex.: Simplified Chinese should be SimplifiedChineseLanguage
                    string valueLow = val.ToLower();
                    if (valueLow == "nglish")
                        val = @"English";
                    else if (valueLow == "erman")
                        val = @"German";
                    else if (valueLow == "talian")
                        val = @"Italian";
                    else if (valueLow == "apanese")
                        val = @"Japanese";
                    else if (valueLow == "ortuguese")
                        val = @"Portuguese";
                    else if (valueLow == "implifiedchinese" || valueLow == "panish")
                        val = "S" + val;
                    else if (valueLow == "raditionalchinese")
                        val = @"TraditionalChinese";

                    // Unmatched names are kept as split and joined to ObjClass.Language with a
                    // hyphen.
                    return String.Format("{0}-{1}", ObjClass.Language, val);
                }
            }
            else if (string.Compare(name, "MENUBAR") == 0)
            {
                // Menu bar can be a reference such as [-1:"*Previous"] (Caller's) [-1:"*None"] (None) and [17:"Name"]
                if (GetObjectReference(value, out type, out val) && !string.IsNullOrEmpty(val))
                {
                    // Class -1 names are compared as split, ignoring case, and any other -1 name
                    // gives (Default). Class 17 gets a B prefix joined to ObjClass.Menubar, and
                    // other classes keep the original value.
                    if (type == "-1")
                    {
                        if (string.Compare(val, "*Previous", true) == 0)
                            return "(Caller's)";
                        else if (string.Compare(val, "*None", true) == 0)
                            return "(None)";
                        else
                            return "(Default)";
                    }
                    else if (type == "17" && !string.IsNullOrEmpty(val))
                    {
                        // prefix the index to preserver the name
                        return String.Format("{0}-{1}", ObjClass.Menubar, "B" + val);
                    }
                }
            }
            else if (string.Compare(name, "IDEnumDefinedValues") == 0)
            {
                // split the IDENUMDEFINED VALUES
                const int NAME = 0;
                const int TEXT = 1;
                const int COMMENT = 2;

                // The value is scanned for backslash-letter pairs. A t ends a token, an n ends an
                // entry, an r records a position for comment trimming, and an s is ignored.
                EnumValues values = new EnumValues();

                List<string> list = new List<string>();

                // A backslash sets special and the next character clears it. An escaped backslash
                // therefore matches no case and stays in the token text.
                bool special = false;
                int pos = 0;
                int i = 0;
                // Index of the most recent r control letter; -1 until one is seen.
                int comment_pos = -1;

                // Appends a literal backslash-n (two characters, because the string is verbatim)
                // so the last entry is flushed even without a trailing separator. If value already
                // ends with one, the extra flush holds a single empty token and fails the
                // three-token check.
                string temp = value + @"\n"; // hack that will also add the last value

                foreach (char ch in temp)
                {
                    if (special)
                    {
                        switch (ch)
                        {
                            case 'n': // value separator
                                // i is the control letter and i-1 its backslash, so the token runs
                                // from pos up to the backslash, read from value.
                                list.Add(value.Substring(pos, (i - pos - 1)));

                                // add the value
                                if (list.Count >= 3)
                                {
                                    // An entry needs at least three tokens, and extra tokens are
                                    // ignored. For example, A\tAlpha\tFirst\n yields Value A, Name
                                    // Alpha and Description First.
                                    EnumValue enumValue = new EnumValue();

                                    // The token at NAME is stored as Value and the token at TEXT
                                    // as Name.
                                    enumValue.Value = list[NAME];
                                    enumValue.Name = list[TEXT];

                                    // make small changes for \R compability
                                    // ex: \R   \n,
                                    string comment;
                                    // When the entry ended in a backslash-r directly before the
                                    // backslash-n, the r lies two characters before the n and
                                    // inside this entry, so those two characters are cut from the
                                    // comment. For example, Note\r becomes Note.
                                    if (!string.IsNullOrEmpty(list[COMMENT]) && (pos < comment_pos) && ((comment_pos + 2) == i))
                                        comment = list[COMMENT].Substring(0, list[COMMENT].Length - 2);
                                    else
                                        comment = list[COMMENT];

                                    // Doubled backslashes collapse to one in the description only;
                                    // Value and Name keep them as written.
                                    if (!string.IsNullOrEmpty(comment))
                                        enumValue.Description = comment.Replace("\\\\", "\\");
                                    else
                                        enumValue.Description = comment;

                                    values.Values.Add(enumValue);
                                }

                                pos = (i + 1);
                                list.Clear();
                                break;
                            case 't': // token (divisor name & text & comment)
                                list.Add(value.Substring(pos, (i - pos - 1)));
                                pos = (i + 1);
                                break;
                            case 'r': // reserved for future use (minimum value)
                                // Only the position is recorded. The letter does not split tokens,
                                // so backslash-r stays in the text until it is trimmed above.
                                comment_pos = i;
                                break;
                            case 's': // reserved for future use (step value)
                                break;
                        }

                        special = false;
                    }
                    else
                    {
                        if (ch == '\\')
                            special = true;
                    }

                    i++;
                }

                // Serializes the collected entries as a KMString through EnumValuesConverter;
                // input without a complete entry converts an empty EnumValues.
                string ret = new EnumValuesConverter().ConvertTo(values, typeof(KMString)).ToString();

                return ret != null ? ret : string.Empty;
            }
            else if (string.Compare(name, "ATT_INITIAL_VALUE") == 0)
            {
                // date support in KB in 9.0 is different from KMConvert output, we need to add the format expected for dates (inside '#')
                int val_int;
                // Empty values, integers and values starting with a quote fall through unchanged.
                // A match of m_DateProperty is wrapped in #, and anything else in double quotes,
                // so Hello becomes "Hello".
                if (!String.IsNullOrEmpty(value) && !Int32.TryParse(value, out val_int) && value[0] != '"' && value[0] != '\'')
                {
                    if (m_DateProperty.IsMatch(value))
                        return String.Format("#{0}#", value);
                    else
                        return String.Format(@"""{0}""", value);
                }
            }
            else if (string.Compare(name, "AttValueRange") == 0)
            {
                // Strings in KMBatch need "" or '' if they contains ;,. characters

                Regex dateProperty = new Regex(@"^[0-9]{1,4}-[0-9]{1,2}-[0-9]{1,2}$", RegexOptions.IgnoreCase);
                // Two or more quoted strings joined by one character of any kind, for example
                // 'a','b'.
                Regex stringProperty = new Regex(@"^" + m_AuxValueRangeString + @"(." + m_AuxValueRangeString + ")+$" , RegexOptions.IgnoreCase);
                // A trailing semicolon, comma or period stops an unrecognised piece from being
                // quoted.
                Regex endPunctuation = new Regex("[;,.]$");
                StringBuilder strToReturn = new StringBuilder();

                // Pieces are appended with nothing inserted between them, so whitespace-only
                // pieces are kept as they are to preserve spacing.
                List<string> ret = ValueRangeHelper.Parse(value, true);
                for (int i = 0; i < ret.Count; i++)
                {
                    // Unlike m_DateProperty, this pattern accepts no time part.
                    if (dateProperty.IsMatch(ret[i]))
                    {
                        strToReturn.Append(String.Format("#{0}#", ret[i]));
                    }
                    else if (stringProperty.IsMatch(ret[i]))
                    {
                            // citPos is the closing quote matching the character at j. Each quoted
                            // run is copied whole, then j skips the quote and one separator, and
                            // runs after the first are joined by a space. For example, 'a','b'
                            // becomes 'a' 'b'.
                            int j = 0, citPos;
                            while (j < ret[i].Length && (citPos = ret[i].IndexOf(ret[i][j], j + 1)) > 0)
                            {
                                if (j != 0)
                                    strToReturn.Append(" "); // some strings doesnt have space after the string

                                strToReturn.Append(ret[i], j, citPos - j + 1);
                                j = citPos + 2;
                            }
                    }
                    else if (  ValueRangeHelper.IsValidNumber(ret[i]) 
                            || ValueRangeHelper.IsValidDate(ret[i]) 
                            || ValueRangeHelper.IsValidString(ret[i]) 
                            || ValueRangeHelper.IsValidPunctuation(ret[i])
							|| ret[i] != null && ret[i].Trim().Length == 0)
                    {
                        strToReturn.Append(ret[i]);
                    }
                    else // Punctuation signs (and other chars) should be joined with the string
                    {
                        // Unrecognised text is tried as a single-quoted string. It is kept with a
                        // warning when it has no trailing punctuation and the quoted form is
                        // valid; otherwise it is dropped with a warning.
                        string correctedString = String.Format("'{0}'", ret[i]);

                        if (!endPunctuation.IsMatch(ret[i]) && ValueRangeHelper.IsValidString(correctedString))
                        {
                            CommonServices.Output.AddWarningLine(Messages.FormatConversionValidateValueRangeBadString(ret[i]));
                            strToReturn.Append(correctedString);
                        }
                        else
                        {
                            CommonServices.Output.AddWarningLine(Messages.FormatConversionValidateValueRangeIgnoreValue(ret[i]));
                        }
                    }
                }

                return strToReturn.ToString();
            }
            
            return value;
        }

        /// <summary>
        /// Integers are read as OLE colors, where the low byte is red, so 255 is pure red. Other
        /// text goes through Color.FromName, and either result is returned as the ColorConverter
        /// invariant string.
        /// </summary>
        public static string MapColorPropertyValue(string value)
        {
            Color clr;
            int rgbcolor;
            if (Int32.TryParse(value, out rgbcolor))
                clr = ColorTranslator.FromOle(rgbcolor);
            else
                clr = Color.FromName(value); // defaults to black

            var cnv = new ColorConverter();
            return cnv.ConvertToInvariantString(clr);
        }

        public static FontMapResult MapFontPropertyValue(Dictionary<string, string> props)
        {
            string name = "MS Sans Serif";
            // Defaults apply key by key, so props without Size still get 8 points.
            int size = 8;
            FontStyle style = FontStyle.Regular; // Default to Regular = 0 and not Bold = 1

            if(props.ContainsKey("Name"))
                name = props["Name"];
            // Size must be an integer string; int.Parse throws on anything else, including a
            // decimal size.
            if(props.ContainsKey("Size"))
                size = int.Parse(props["Size"]);
            // Style flags are turned on only by an exact uppercase Y.
            if (props.ContainsKey("Bold") && props["Bold"] == "Y")
                style |= FontStyle.Bold;
            if (props.ContainsKey("Underline") && props["Underline"] == "Y")
                style |= FontStyle.Underline;
            if (props.ContainsKey("Italic") && props["Italic"] == "Y")
                style |= FontStyle.Italic;

            // GDI+ substitutes another family when the requested one is not installed, so fnt.Name
            // can differ from name. FontMapResult keeps both so callers can detect this, and the
            // font is disposed after serializing.
            using (Font fnt = new Font(name, size, style))
            {
                FontConverter cnv = new FontConverter();
                return new FontMapResult(cnv.ConvertToInvariantString(fnt), name, fnt.Name);
            }
        }

        /// <summary>
        /// For Boolean, 0 and 'N' (with its quotes) give False, and every other value, null or
        /// empty included, gives True. Other types pass through unchanged.
        /// </summary>
        public static string MapPropertyValue(string type, string value)
        {
            if (type == "Boolean")
            {
                if (value == "0" || value == "'N'")
                {
                    bool v = false;
                    return v.ToString();
                }
                else
                    return true.ToString();
            }

            return value;
        }

        /// <summary>
        /// Null or empty gives empty, non-integers come back unchanged and non-negative integers
        /// are echoed. A negative n becomes (-n + 9) * 1024, so -1 gives 10240 and -3 gives 12288.
        /// </summary>
        public static string LenToKLen(string val)
        {
            if (!string.IsNullOrEmpty(val))
            {
                int len;
                if (!int.TryParse(val, out len))
                    return val;

                if (len < 0)
                    len = (-len + 9) * 1024;
                return len.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns prefix:name when the category of type has a prefix, and name alone when the
        /// category is null or has an empty prefix.
        /// </summary>
        public static string GetCategorizedType(eDBType type, string name)
        {
            ElderenType.Category cat = ElderenType.GetCategory(type);
            if (cat == null || string.IsNullOrEmpty(cat.Prefix))
                return name;

            return String.Format("{0}{1}{2}", cat.Prefix, ':', name);
        }

        /// <summary>
        /// Splits a trimmed [class:name] reference. A leading [ drops the first and last
        /// characters, and text after a second colon is discarded. For example, [44:"Blue"] gives
        /// 44 and "Blue" with its quotes. Returns false, with both outputs null, for empty input or
        /// text without a colon.
        /// </summary>
        private static bool GetObjectReference(string value, out string type, out string name)
        {
            bool success = false;
            name = type = null;

            if (!string.IsNullOrEmpty(value))
            {
                string aux = value.Trim();
                if (aux[0] == '[')
                {
                    // extract the reference from the []
                    aux = aux.Substring(1, aux.Length - 2);
                }

                string[] refv = aux.Split(':');
                if (refv.Length > 1)
                {
                    type = refv[0];
                    name = refv[1];
                    success = true;
                }
            }

            return success;
        }

        #endregion
    }
}
