/*
 * Converts exported knowledge-base XML into new XML forms through three separate conversions. The
 * first turns a structure definition into nested Level elements by tokenizing its parenthesized
 * Source text. The second turns structured data types either into Level/Item trees or, when a type
 * is a single collection class with no properties, into a Domain object. The third turns a theme
 * into a tree of Styles. The SDT paths share state through the converter context:
 * LoadDomainsFromSdts and WriteDomain fill SdtItemCollectionNames and SdtDomainMap, and
 * SdtTransform and WriteDomain only resolve names already recorded there.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.XPath;
using System.Xml;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Packages;
using Jalnora.Common.Helpers;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Objects.Themes;
using Jalnora.Common;

namespace Jalnora.Packages.KnowledgeManager.Conversion
{
    /// <summary>
    /// Holds only static conversion entry points and helpers; the nested classes are transient
    /// models built and serialized within a single call.
    /// </summary>
    internal class StructureConverter
    {
        /// <summary>
        /// Takes the optional Source text, then writes one root Level that consumes LevelInfo nodes
        /// and tokens recursively. It returns true whatever the input.
        /// </summary>
        public static bool TrnTransform(XPathNavigator structNav, XpzConverter.ConverterContext ctxt, XmlWriter writer)
        {
            XPathNodeIterator nl = structNav.Select("Source");
            // CurrentPosition is 0 before the first move and stays 0 when no Source child exists,
            // so in that case source stays null. NextToken then returns null immediately, and the
            // level gets no attributes.
            nl.MoveNext();
            string source = null;
            if (nl.CurrentPosition != 0)
            {
                source = nl.Current.Value;
            }

            XmlDocument lvlDoc = new XmlDocument();
            lvlDoc.LoadXml("<Root/>");
            // The same iterator is shared by every nested call, and each call advances it once.
            // LevelInfo nodes are therefore paired with "(" groups in document order. Source is
            // passed by ref so tokens consumed by an inner level are gone for its caller.
            WriteLevel(structNav.Select("LevelInfo"), structNav, writer, ctxt, ref source);

            return true;
        }

        /// <summary>
        /// The Name, Type and Description children become attributes on Level. These attributes
        /// must be written before any child content, which is why all child nodes are collected
        /// into lvlDoc first and flushed afterwards.
        /// </summary>
        private static void WriteLevel(XPathNodeIterator levelInfo, XPathNavigator nav, XmlWriter writer, XpzConverter.ConverterContext ctxt, ref string source)
        {
            writer.WriteStartElement("Level");

            // Create level information document
            XmlDocument lvlDoc = new XmlDocument();
            lvlDoc.LoadXml("<Level/>");
            XmlNode root = lvlDoc.DocumentElement;

            // Build Level Information Xml
            string description = string.Empty;
            // When the LevelInfo nodes are used up, the Level gets no attributes and no
            // Information block, but its tokens are still written.
            if (levelInfo.MoveNext())
            {
                XmlElement informationNode = null;

                XPathNavigator itar = levelInfo.Current;
                if (itar.MoveToFirstChild())
                {
                    do
                    {
                        // DescriptionAttribute is held aside, KeyId is dropped, and every other
                        // child is copied as an element under a single Information node. That node
                        // is created on first need, so it is absent when there is nothing to copy.
                        if (itar.Name.Equals("Name") || itar.Name.Equals("Type") || itar.Name.Equals("Description"))
                        {
                            writer.WriteAttributeString(itar.Name, itar.Value);
                        }
                        else if (itar.Name.Equals("DescriptionAttribute"))
                        {
                            description = itar.Value;
                        }
                        // KeyId is no longer suppported in GX16U9
                        else if (!itar.Name.Equals("KeyId"))
                        {
                            if (informationNode == null)
                            {
                                informationNode = lvlDoc.CreateElement("Information");
                                root.AppendChild(informationNode);
                            }

                            XmlElement info = lvlDoc.CreateElement(itar.Name);
                            info.InnerText = itar.Value;
                            informationNode.AppendChild(info);
                        }

                    } while (itar.MoveToNext());
                }
            }
            // Description Attribute
            if (description.ToUpper() == "*NONE*")
            {
                // The "*NONE*" marker, in any letter case, is rewritten as "(None)".
                description = "(None)";
            }
            // An empty description produces no DescriptionAttribute element at all.
            if (description.Length > 0)
            {
                XmlElement descAttr = lvlDoc.CreateElement("DescriptionAttribute");
                descAttr.InnerText = description;
                root.AppendChild(descAttr);
            }

            // Attributes
            foreach (XmlNode node in root.SelectNodes("*"))
            {
                // Writes Information first, then DescriptionAttribute, because that is the order
                // in which they were appended to root.
                XmlWriterHelper.WriteNodeFromContent(writer, new StringBuilder(node.OuterXml), false);
            }

            //Levels & Attributes
            string token = NextToken(ref source);
            // For example, with source "A* B (C* D)": A becomes a key attribute and B a plain
            // attribute. "(" opens a nested Level that takes the next LevelInfo and holds C as a
            // key and D. ")" closes the nested level, and the loop ends when the tokens run out
            // (null).
            while (token != null && token.Length > 0)
            {
                if (token.Equals("("))
                {
                    // The inner call consumes tokens up to and including its matching ")", so
                    // reading the next token here continues after the closed group.
                    WriteLevel(levelInfo, nav, writer, ctxt, ref source);
                    token = NextToken(ref source);
                }
                else if (token.Equals(")"))
                {
                    // The ")" has already been consumed, so the caller resumes with whatever
                    // follows it.
                    break;
                }
                else
                {                    
                    XmlElement attNode = lvlDoc.CreateElement("Attribute");
                    attNode.InnerText = token;

                    // Nullability comes from an AllowNulls entry whose Name equals the token. When
                    // there is no such entry, the Attribute element gets no isNullable attribute.
                    XPathNodeIterator attInfo = nav.Select(string.Format("AllowNulls[Name='{0}']", token));
                    if (attInfo.MoveNext())
                    {
                        string isNullable = XPathNavHelper.ReadStr(attInfo.Current, "Value", null);
                        XmlAttribute isNullableAttr = lvlDoc.CreateAttribute("isNullable");
                        // In NullableCompatible mode, a missing value or "compatible" in any case
                        // maps to NullableCompatible. Otherwise "yes" in any case maps to
                        // Nullable, and anything else, including a missing value, maps to
                        // NonNullable.
                        if (ctxt.NullableCompatible && (isNullable == null || isNullable.ToLower() == "compatible"))
                        {
                            isNullableAttr.Value = TableAttribute.IsNullableValue.NullableCompatible.ToString();
                        }
                        else
                        {
                            isNullableAttr.Value = (isNullable != null && isNullable.ToLower() == "yes") ? TableAttribute.IsNullableValue.Nullable.ToString() : TableAttribute.IsNullableValue.NonNullable.ToString();
                        }

                        attNode.Attributes.Append(isNullableAttr);
                    }

                    // Looks ahead for a "*" key marker. If the next token is not "*", it stays in
                    // token and is handled by the next loop pass, so it is not lost.
                    token = NextToken(ref source);
                    if (token != null && token.Equals("*"))
                    {
                        XmlAttribute keyAttr = lvlDoc.CreateAttribute("key");
                        keyAttr.Value = "True";
                        attNode.Attributes.Append(keyAttr);
                        // Consumes the token after the marker so the loop sees the next attribute
                        // or parenthesis.
                        token = NextToken(ref source);
                    }

                    XmlWriterHelper.WriteNodeFromContent(writer, new StringBuilder(attNode.OuterXml), false);
                }

            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Pulls one token off the front of source and shortens source by ref. It returns null for
        /// null or whitespace-only input, a one-character string for "*", "(" or ")", and otherwise
        /// an identifier. For example, " Cust_Id2* X" returns "Cust_Id2" and leaves "* X".
        /// </summary>
        private static string NextToken(ref string source)
        {
            if (source == null)
                return null;

            source = source.TrimStart();
            if (source.Length == 0)
                return null;

            if (source[0].Equals('*') || source[0].Equals('(') || source[0].Equals(')'))
            {
                char result = source[0];
                source = source.Substring(1);
                return result.ToString();
            }

            int i = 0;
            while (i < source.Length)
            {
                // Position 0 must be a letter; later positions may be letters, digits or
                // underscores. The scan stops at the first character that fails its rule.
                if (!((i == 0 && Char.IsLetter(source, i))) &&
                    !(i > 0 && (Char.IsLetterOrDigit(source, i) || source[i] == '_')))
                {
                    break;
                }
                i++;
            }
            // i stays 0 only when the first non-blank character is not a letter, such as "1A",
            // "_A" or ",". Such input raises an exception instead of returning a token.
            if (i == 0)
                throw new Exception(Messages.FormatMEUnexpectedCharacter(source[0]));
            string identifier = source.Substring(0, i);
            source = source.Substring(i);
            return identifier;
        }

        /// <summary>
        /// Reads one StructureDataType and always records its item collection name. Only when its
        /// SDT XML has exactly one class with no Properties element, and a Collection modifier
        /// other than "False", does it append a Domain object to convertedSdts and return true.
        /// Every other case returns false and writes nothing.
        /// </summary>
        public static bool LoadDomainsFromSdts(XmlReader reader, XpzConverter.ConverterContext ctxt, ref StringBuilder convertedSdts)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator ni = nav.Select("StructureDataType");
            ni.MoveNext();

            string domainName = ni.Current.SelectSingleNode("Info/Name").Value;
            string domainDescription = XPathNavHelper.ReadStr(ni.Current.SelectSingleNode("Info"), "Description");

            // Recorded before the checks below, so the name of every loaded SDT is known,
            // converted or not. The value is the ExternalName property, or the SDT name when that
            // property is absent. WriteDomain later looks these values up.
            ctxt.SdtItemCollectionNames.Add(domainName, XPathNavHelper.ReadStr(ni.Current, "Property[Name='ExternalName']/Value", domainName));

            XPathNodeIterator source = ni.Current.Select("SDTXml/Source");
            if (!source.MoveNext())
                return false;

            XmlDocument sdtXmlDoc = new XmlDocument();
            sdtXmlDoc.LoadXml(source.Current.Value);
            XmlNodeList sdtClasses = sdtXmlDoc.SelectNodes("types/CGxExpandClassDef");
            // A type with more than one class definition has nested levels and cannot become a
            // domain.
            if (sdtClasses.Count != 1)
                return false;
            // Any Properties element, even an empty one, means the class has members, so it is
            // left for SdtTransform.
            if (sdtClasses[0].SelectNodes("Properties").Count != 0)
                return false;

            // Obtain all Modifiers.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Only the first Values/Value of each modifier is kept. A later modifier with the same
            // name overwrites an earlier one.
            foreach (XmlNode mod in sdtClasses[0].SelectNodes("Modifiers/CModifierDefinition"))
            {
                string mod_name = mod.SelectSingleNode("Name").InnerText;
                XmlNode value = mod.SelectNodes("Values/Value")[0];
                string mod_value = value != null ? value.InnerText : null;
                if (mod_name != null && mod_value != null)
                {
                    dic[mod_name] = mod_value;
                }
            }

            // The comparison is case-sensitive, so only the exact string "False" rejects the type;
            // "false" or "True" pass.
            if ((!dic.ContainsKey("Collection")) || (dic["Collection"] == "False"))
            {
                // It's not a collection.
                return false;
            }

            // The SDT's own properties are merged into the modifier dictionary so that WriteDomain
            // reads everything from one set of keys.
            if (ni.Current.SelectSingleNode("Property[Name='ExternalName']") != null)
                dic.Add("ExternalName", ni.Current.SelectSingleNode("Property[Name='ExternalName']/Value").Value);

            if (ni.Current.SelectSingleNode("Property[Name='ExternalNamespace']") != null)
                dic.Add("ExternalNamespace", ni.Current.SelectSingleNode("Property[Name='ExternalNamespace']/Value").Value);

            CommonServices.Output.AddLine(Messages.FormatConvertingObject(ni.Current.Name, domainName));

            // Generate a domain!
            using (StringWriter res = new StringWriter())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                // Omitting the declaration lets successive domain fragments be concatenated into
                // convertedSdts as plain elements.
                settings.OmitXmlDeclaration = true;

                // Disposing the writer flushes it, and this must happen before res.ToString()
                // reads the text.
                using (XmlWriter writer = XmlWriter.Create(res, settings))
                {
                    WriteDomain(writer, domainName, domainDescription, dic, ctxt);
                }

                // The caller may pass null; the builder is created on the first converted domain
                // and reused for later ones.
                if (convertedSdts == null)
                {
                    convertedSdts = new StringBuilder();
                }
                convertedSdts.Append(res.ToString());
            }
         
            return true;
        }

        /// <summary>
        /// Parses every class definition into an SDTLevel with its members, then writes the root
        /// level, which pulls in sub-levels recursively. It returns false when there is no Source.
        /// When no root level is found, it returns true without writing anything.
        /// </summary>
        public static bool SdtTransform(XPathNavigator sdtNav, XpzConverter.ConverterContext ctxt, XmlWriter writer)
        {
            bool result = true;
            XPathNodeIterator nl = sdtNav.Select("Source");
            if (!nl.MoveNext())
                return false;

            XmlDocument sdtDoc = new XmlDocument();
            sdtDoc.LoadXml(nl.Current.Value);
            List<SDTLevel> levels = new List<SDTLevel>();
            foreach (XmlNode level in sdtDoc.SelectNodes("types/CGxExpandClassDef"))
            {
                SDTLevel lvl = new SDTLevel();
                lvl.Name = XmlNodeHelper.ReadStr(level, "Name");
                lvl.Type = XmlNodeHelper.ReadStr(level, "Type");
                levels.Add(lvl);
                foreach (XmlNode mod in level.SelectNodes("Modifiers/CModifierDefinition"))
                {
                    if (XmlNodeHelper.ReadStr(mod, "Name") == "Datatype")
                    {
                        // A Datatype modifier overrides the Type element read just above, and a
                        // Collection modifier sets the level's collection flag.
                        lvl.Type = XmlNodeHelper.ReadStr(mod, "Values/Value", null);
                    }

                    if (XmlNodeHelper.ReadStr(mod, "Name") == "Collection")
                    {
                        lvl.Collection = XmlNodeHelper.ReadStr(mod, "Values/Value", null);
                    }
                }

                foreach (XmlNode prop in level.SelectNodes("Properties/CGxExpandPropertyDef"))
                {
                    SDTLevel.SDTElement elm = new SDTLevel.SDTElement();
                    elm.Name = XmlNodeHelper.ReadStr(prop, "Name");
                    elm.Type = XmlNodeHelper.ReadStr(prop, "Type").Trim();
                    bool isSdtDomainProperty = false;
                    // The obj attribute on Type, such as "Attribute" or "Structured Data Type",
                    // drives the item-type choice in ToXml.
                    XmlAttribute attr = prop.SelectSingleNode("Type").Attributes["obj"];
                    if (attr != null)
                        elm.ExtendedType = attr.Value;

                    // A member whose type is an SDT that has already been turned into a domain is
                    // retargeted to "_" plus the domain name and marked as a collection.
                    // ExtendedType is cleared so that ExtendedId becomes null and ToXml takes the
                    // converted-domain branch rather than the structure branch.
                    if (elm.ExtendedId == "254" && ctxt.SdtDomainMap.ContainsKey(elm.Type))
                    {
                        var sdtName = elm.Type;
                        elm.Type = "_" + ctxt.SdtDomainMap[sdtName].Name;
                        elm.ExposedName = ctxt.SdtDomainMap[sdtName].ExternalName;
                        elm.Collection = "True";
                        elm.ItemCollectionName = ctxt.SdtDomainMap[sdtName].ItemCollectionName;
                        elm.ExtendedType = null;
                        isSdtDomainProperty = true;
                    }

                    lvl.Elements.Add(elm);
                    foreach (XmlNode mod in prop.SelectNodes("Modifiers/CModifierDefinition"))
                    {
                        SDTLevel.SDTElementProperty prp = new SDTLevel.SDTElementProperty();
                        prp.Name = XmlNodeHelper.ReadStr(mod, "Name");
                        prp.Value = XmlNodeHelper.ReadStr(mod, "Values/Value").Trim();
                        // The Collection modifier is written as AttCollection and also copied into
                        // elm.Collection. ToXml passes elm.Collection to a matching sub-level as
                        // ParentCollection. For domain-backed members, the value is forced to
                        // "True".
                        if (prp.Name == "Collection")
                        {
                            // Workaround for Collection name conflict with the Attribute Property
                            prp.Name = "AttCollection";
                            if (isSdtDomainProperty)
                                prp.Value = "True";

                            elm.Collection = prp.Value;
                        }

                        elm.Properties.Add(prp);
                    }
                }
            }

            SDTLevel root = null;

            // Level names are dotted paths. The root is the first level with a single segment,
            // such as "Customer" rather than "Customer.Address".
            foreach (SDTLevel level in levels)
            {
                if (level.Deep.Length == 1)
                {
                    root = level;
                    break;
                }
            }

            if (root != null)
                result = result && root.ToXml(ctxt.Model, levels, nl, writer);

            return result;
        }

        /// <summary>
        /// Writes one Domain Object with a fresh GUID and records the source name in SdtDomainMap
        /// with its new domain name, external name and item collection name. Later SdtTransform
        /// calls and later domains resolve references through this map. An entry with the same name
        /// overwrites the earlier one.
        /// </summary>
        private static void WriteDomain(XmlWriter domains, string name, string description, Dictionary<string, string> properties, XpzConverter.ConverterContext ctxt)
        {
            domains.WriteStartElement("Object");
            domains.WriteAttributeString("type", ObjClass.Domain.ToString());
            domains.WriteAttributeString("guid", Guid.NewGuid().ToString());
            string domainName = ctxt.GetNewConvertedSDTDomainName(name);
            // The external name is the explicit ExternalName when there is one. Otherwise it is
            // the original SDT name, but only when the domain name differs from it; when the names
            // match, it stays null.
            string externalName = null;
            if (properties.ContainsKey("ExternalName"))
            {
                externalName = properties["ExternalName"];
            }
            else if (domainName != name)
            {
                externalName = name;
            }

            string itemCollectionName = null;
            if (properties.ContainsKey("ITEMCOLLECTIONNAME"))
            {
                itemCollectionName = properties["ITEMCOLLECTIONNAME"];
            }
            else if (properties.ContainsKey("GXType") && properties["GXType"] == "255" && properties.ContainsKey("Collection") && properties["Collection"].ToLower() == "true")
            {
                itemCollectionName = properties.ContainsKey("Datatype") ? properties["Datatype"] : null;
                if (!string.IsNullOrEmpty(itemCollectionName) && ctxt.SdtItemCollectionNames.ContainsKey(itemCollectionName))
                {
                    itemCollectionName = ctxt.SdtItemCollectionNames[itemCollectionName];
                }
            }
            ctxt.SdtDomainMap[name] = new ConversionDataCache.DomainMap(domainName, externalName, itemCollectionName);

            // Emits a warning for every SDT converted this way.
            CommonServices.Output.AddWarningLine(Messages.FormatConversionArraySDTNotLongerSupported(domainName));
            domains.WriteAttributeString("name", domainName);
            domains.WriteAttributeString("description", description);
            domains.WriteStartElement("Properties");
            PropertiesConverter.WriteProperty(domains, "Name", domainName);
            PropertiesConverter.WriteProperty(domains, "Description", description);
            PropertiesConverter.WriteProperty(domains, "AttCollection", "True");
            // Written whenever an external name was determined, including the fallback to the
            // original SDT name.
            if (externalName != null || properties.ContainsKey("ExternalName"))
            {
                PropertiesConverter.WriteProperty(domains, "ExternalName", externalName);
            }
            if (properties.ContainsKey("ExternalNamespace"))
            {
                PropertiesConverter.WriteProperty(domains, "ExternalNamespace", properties["ExternalNamespace"]);
            }
            // The base is chosen in this order: an attribute named by Datatype when
            // IsBasedOnAttribute is "true" in any case, a "_"-prefixed Datatype as a domain, or a
            // Datatype that is an already converted SDT as that SDT's domain. When none applies,
            // an explicit custom type with Length and Decimals is written.
            if (properties.ContainsKey("IsBasedOnAttribute") && properties["IsBasedOnAttribute"].ToLower() == "true")
            {
                PropertiesConverter.WriteProperty(domains, "idBasedOn", "Attribute:" + properties["Datatype"]);
            }
            else if (properties.ContainsKey("Datatype") && properties["Datatype"].StartsWith("_"))
            {
                PropertiesConverter.WriteProperty(domains, "idBasedOn", "Domain:" + properties["Datatype"].Substring(1));
            }
            else if (properties.ContainsKey("Datatype") && ctxt.SdtDomainMap.ContainsKey(properties["Datatype"]))
            {
                PropertiesConverter.WriteProperty(domains, "idBasedOn", "Domain:" + ctxt.SdtDomainMap[properties["Datatype"]].Name);
            }
            else
            {
                int intType = 0;

                if (properties.ContainsKey("Datatype") && int.TryParse(properties["Datatype"], out intType))
                {
                    // A numeric Datatype is replaced by the name of the eDBType value it matches.
                    // A number with no named value keeps its digits, because enum ToString returns
                    // the number in that case.
                    properties["Datatype"] = ((eDBType)intType).ToString();
                }
                if (properties.ContainsKey("Datatype"))
                {
                    PropertiesConverter.WriteProperty(domains, "ATTCUSTOMTYPE", properties["Datatype"]);
                }
                if (properties.ContainsKey("Length"))
                {
                    PropertiesConverter.WriteProperty(domains, "Length", properties["Length"]);
                }
                if (properties.ContainsKey("Decimals"))
                {
                    PropertiesConverter.WriteProperty(domains, "Decimals", properties["Decimals"]);
                }
            }
            // Closes Properties and then Object, matching the two start elements above.
            domains.WriteEndElement();
            domains.WriteEndElement();
        }

        /// <summary>
        /// One parsed class definition. Name is its dotted path. ParentName and ParentCollection
        /// are filled in by the level whose member refers to this one, just before that member's
        /// level writes this level as a sub-level.
        /// </summary>
        private class SDTLevel
        {
            internal string Name;
            internal string ParentName;
            internal string Type;
            internal string Collection = "False";
            internal string ParentCollection;
            internal List<SDTElement> Elements = new List<SDTElement>();
            internal List<SDTLevel> SubLevels = new List<SDTLevel>();

            /// <summary>
            /// Splits the path into segments. For example, "Customer.Address" gives ["Customer",
            /// "Address"], so LastName is "Address".
            /// </summary>
            internal string[] Deep
            {
                get
                {
                    return Name.Split('.');
                }
            }

            internal string LastName
            {
                get
                {
                    return Deep[Deep.Length - 1];
                }
            }

            /// <summary>
            /// Writes a Level containing LevelInfo, one Item per member whose type is not another
            /// level, and then the sub-levels nested inside. Members whose type matches another
            /// level become sub-levels instead of items.
            /// </summary>
            internal bool ToXml(KBModel model, List<SDTLevel> sdt, XPathNodeIterator xmlIter, XmlWriter writer)
            {
                bool result = true;
                writer.WriteStartElement("Level");
                // When this level is reached through a member, it takes that member's name;
                // otherwise it takes its last path segment.
                writer.WriteAttributeString("Name", ParentName == null ? LastName : ParentName);

                writer.WriteStartElement("LevelInfo");
                writer.WriteAttributeString("name", ParentName == null ? LastName : ParentName);
                writer.WriteStartElement("Properties");
                PropertiesConverter.WriteProperty(writer, "AttCollection", ParentCollection ?? Collection);
                // A level reached through a collection member names its items after its own last
                // segment.
                if (ParentCollection != null && ParentCollection == "True")
                {
                    // CollectionItemName is now a Domain property.
                    PropertiesConverter.WriteProperty(writer, "idCollectionItemName", LastName);
                }

                foreach (SDTLevel lvl in sdt)
                {
                    // When Type names another level, compared case-insensitively, this level
                    // adopts that level's member list and sub-level list and writes its last
                    // segment as the item name. The lists are shared by reference, so sub-levels
                    // added below also appear in the other level's list.
                    if (lvl != this && string.Compare(lvl.Name, Type, true) == 0)
                    {
                        Elements = lvl.Elements;
                        SubLevels = lvl.SubLevels;
                        string collectionItemName = lvl.Name;
                        // IndexOf > 0 means a dot somewhere after the first character. For
                        // example, "Order.Line" yields "Line".
                        if (collectionItemName.IndexOf('.') > 0)
                            collectionItemName = collectionItemName.Substring(collectionItemName.LastIndexOf('.') + 1);

                        PropertiesConverter.WriteProperty(writer, "idCollectionItemName", collectionItemName);
                        break;
                    }
                }

                // Closes Properties and then LevelInfo; the items and sub-levels that follow are
                // siblings of LevelInfo.
                writer.WriteEndElement();
                writer.WriteEndElement();

                foreach (SDTElement element in Elements)
                {
                    // Both sides are lowercased, so a member type matches a level name regardless
                    // of case. Only the first match, excluding this level, is used.
                    string elmType = element.Type.Trim().ToLower();
                    bool found = false;
                    foreach (SDTLevel lvl in sdt)
                    {
                        if (lvl != this && lvl.Name.ToLower() == elmType)
                        {
                            lvl.ParentName = element.Name;
                            lvl.ParentCollection = element.Collection;
                            SubLevels.Add(lvl);
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        writer.WriteStartElement("Item");
                        writer.WriteAttributeString("name", element.Name);
                        writer.WriteStartElement("Properties");

                        int intType = 0;
                        bool isDomainBasedProperty = false;
                        // The item type is chosen in this order: an unmatched SDT reference
                        // becomes a categorized structure type. A number that is a defined eDBType
                        // with a known provider type becomes a predefined type. A "_" prefix
                        // becomes a converted domain. Otherwise the item is based on an attribute
                        // or kept as a raw custom type.
                        if (element.ExtendedId != null)
                        {
                            PropertiesConverter.WriteProperty(writer, "ATTCUSTOMTYPE",
                                PropertiesConverter.GetCategorizedType(eDBType.STRUCTURE, element.Type));
                        }
                        else if (int.TryParse(element.Type, out intType) &&
                                Enum.IsDefined(typeof(eDBType), intType) &&
                                DataTypeProvider.GetTypeByType((eDBType)intType) != null)
                        {
                            #region Predefined type
                            PropertiesConverter.WriteProperty(writer, "ATTCUSTOMTYPE",
                                PropertiesConverter.GetCategorizedType((eDBType)intType, DataTypeProvider.GetTypeByType((eDBType)intType).GetDescription(model)));
                            #endregion
                        }
                        else if (element.Type != null && element.Type.Length > 0 && element.Type[0] == '_')
                        {
                            #region Converted Domain
                            PropertiesConverter.WriteProperty(writer, "idBasedOn", "Domain:" + element.Type.Substring(1));
                            if (!string.IsNullOrEmpty(element.ItemCollectionName))
                            {
                                PropertiesConverter.WriteProperty(writer, "idCollectionItemName", element.ItemCollectionName);
                            }
                            isDomainBasedProperty = true;
                            #endregion
                        }
                        else
                        {
                            // An item is based on an attribute when marked as one, or when the
                            // export has no object whose Info Name equals the type but does have a
                            // GXAtt attribute with that name. The leading "//" searches the whole
                            // export document, not just the Source node.
                            if (element.Type != null && element.Type.Length > 0 &&
                                ((element.ExtendedType != null && element.ExtendedType == "Attribute") ||
                                (xmlIter.Current.SelectSingleNode(string.Format("//GXObject/*/Info[Name='{0}']", element.Type)) == null &&
                                xmlIter.Current.SelectSingleNode(string.Format("//GXAtt/Attribute[Name='{0}']", element.Type)) != null)))
                            {
                                // There is an attribute
                                PropertiesConverter.WriteProperty(writer, "idBasedOn", "Attribute:" + element.Type);
                                isDomainBasedProperty = true;
                            }
                            else // eDBType.STRUCTURE
                            {
                                PropertiesConverter.WriteProperty(writer, "ATTCUSTOMTYPE", element.Type);
                            }
                        }

                        // For domain- or attribute-based items, the size properties are skipped
                        // and only the others are written. Datatype is never written, because the
                        // type was already emitted above.
                        foreach (var pty in element.Properties)
                        {
                            // Discard attribute properties if we are based on attribute.
                            if (!isDomainBasedProperty || (
                                pty.Name != "Decimals" && pty.Name != "Length" && pty.Name != "AttMaxLen" && pty.Name != "AttAvgLen" && pty.Name != "Signed"))
                            {
                                if (pty.Name != "Datatype")
                                {
                                    PropertiesConverter.WriteProperty(writer, pty.Name, pty.Value);
                                    // Decimals is also written as AttAvgLen, and Length as
                                    // AttMaxLen. IsCollection "True" adds an item name equal to
                                    // the member name.
                                    if (pty.Name == "Decimals")
                                        PropertiesConverter.WriteProperty(writer, "AttAvgLen", pty.Value);
                                    if (pty.Name == "Length")
                                        PropertiesConverter.WriteProperty(writer, "AttMaxLen", pty.Value);
                                    if (pty.Name == "IsCollection" && pty.Value == "True")
                                        PropertiesConverter.WriteProperty(writer, "idCollectionItemName", element.Name);
                                }
                            }

                        }

                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }

                // Sub-levels are written after all items and before this Level closes, so they
                // nest inside it.
                foreach (SDTLevel lvl in SubLevels)
                {
                    lvl.ToXml(model, sdt, xmlIter, writer);
                }

                writer.WriteEndElement();
                return result;
            }

            /// <summary>
            /// One member of a class definition, including its modifiers as name/value properties.
            /// </summary>
            internal class SDTElement
            {
                internal string Type { get; set; }
                internal string ExtendedType;
                internal string ExposedName { get; set; }
                internal string ItemCollectionName { get; set; }
                internal string Name;
                internal string Collection = "False";
                internal readonly List<SDTElementProperty> Properties = new List<SDTElementProperty>();

                /// <summary>
                /// Only a member marked "Structured Data Type" gets the id "254"; every other
                /// member gets null.
                /// </summary>
                internal string ExtendedId
                {
                    get
                    {
                        if (ExtendedType == "Structured Data Type")
                            return "254";
                        return null;
                    }
                }
            }

            /// <summary>
            /// One modifier of a member, copied as a name and its first value.
            /// </summary>
            internal class SDTElementProperty
            {
                internal string Name
                {
                    get
                    {
                        return m_name;
                    }
                    set
                    {
                        m_name = value;
                    }
                }
                private string m_name;
                internal string Value;
            }
        }
        

        #region Theme Classes

    /// <summary>
    /// A node in the theme style tree. StyleType becomes the output element name, and Childs holds
    /// nested styles keyed by name, or by type plus name for HTML tags.
    /// </summary>
    private class StyleClass
    {
        private string m_name;
        private string m_type;
        private string m_parentName;
       
        internal string StyleName
        {
            get { return m_name; }
            set { m_name = value; }
        }

        internal string ParentName
        {
            get { return m_parentName; }
            set { m_parentName = value; }
        }
        
        internal string StyleType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        private Dictionary<string, StyleClass> m_childs = new Dictionary<string, StyleClass>();
        internal Dictionary<string, StyleClass> Childs
        {
            get { return m_childs; }
        }

        private List<ThemeProperty> m_properties = new List<ThemeProperty>();
        internal List<ThemeProperty> Properties
        {
            get { return m_properties; }
        }

        /// <summary>
        /// Writes the element named by StyleType, with Name and an empty Description, then each
        /// property as an element named after it. Children follow recursively inside Styles.
        /// </summary>
        internal bool ToXml(XmlWriter writer)
        {
            writer.WriteStartElement(m_type);  // ClassEquivalent, AttributeEquivalent, FreeStyleGridControl, GridControl, ImageControl,ButtonControl,HyperLinkControl,TableControl,TextBlockControl,ErrorViewerControl,FormEquivalent,MessagesControl
            writer.WriteAttributeString("Name", m_name);
            writer.WriteAttributeString("Description", string.Empty);

            writer.WriteStartElement("Properties");
            foreach (ThemeProperty prop in m_properties)
            {
                writer.WriteElementString(prop.Name, prop.Value);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Styles");
            foreach (StyleClass child in m_childs.Values)
            {
                child.ToXml(writer);
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            return true;
        }
    }

    /// <summary>
    /// A theme property whose name passes through ThemeStylesPartHelper.AnalizeCSSPropertyName
    /// every time it is set.
    /// </summary>
    private class ThemeProperty
    {
        private string m_name;
        
        internal string Name
        {
            get { return m_name; }
            set { m_name =  ThemeStylesPartHelper.AnalizeCSSPropertyName(value); }
        }
        
        internal string Value;
    }

    /// <summary>
    /// Parses the theme XML held in Source, builds a tree of classes under the base styles, adds
    /// the HTML tags at top level, and serializes. Any exception is reported as an error line
    /// instead of being thrown. The method returns true in every case.
    /// </summary>
    public static bool ThmTransform(XPathNavigator thmNav, XpzConverter.ConverterContext ctxt, XmlWriter writer)
    {
        bool result = true;
        XPathNodeIterator nl = thmNav.Select("Source");
        nl.MoveNext();
        // Without a Source node, CurrentPosition stays 0 and nothing is written.
        if (nl.CurrentPosition != 0)
        {
            XmlDocument lvlDoc = new XmlDocument();
            lvlDoc.LoadXml(nl.Current.Value);

            try
            {
                // Get Predefined types
                string defaults = string.Empty;
                // PredefinedTypes is kept as raw XML and appended unchanged after the styles.
                XmlNode predefTypesNode = lvlDoc.SelectSingleNode("GxTheme/PredefinedTypes");
                if (predefTypesNode != null)
                {
                    defaults = predefTypesNode.OuterXml;
                }

                // Get class, attributes & html tags node
                Dictionary<string, StyleClass> styles = new Dictionary<string, StyleClass>();
                Dictionary<string, StyleClass> waitingStyles = new Dictionary<string, StyleClass>();
                // A class's parent is taken from DerivedFrom; when that is absent and the class is
                // not a base class, it is taken from ApplyTo. A base class with no parent goes to
                // the top level. Any other class is attached under its parent if that parent is
                // found anywhere in either tree; otherwise it waits for the second pass.
                foreach (XmlNode clazz in lvlDoc.SelectNodes("GxTheme/Classes/Class"))
                {
                    StyleClass sclass = new StyleClass();
                    sclass.StyleType = "GxClass";
                    XmlNode tmpNode = clazz.SelectSingleNode("Name");
                    if (tmpNode != null)
                    {
                        sclass.StyleName = tmpNode.InnerText;
                    }

                    if (string.IsNullOrEmpty(sclass.StyleName))
                    {
                        CommonServices.Output.AddWarningLine(Messages.ConversionThemeNoName);
                        continue;
                    }

                    tmpNode = clazz.SelectSingleNode("DerivedFrom");
                    if (tmpNode != null)
                    {
                        sclass.ParentName = tmpNode.InnerText;
                    }
                    else if (!IsValidBaseClass(sclass.StyleName))
                    {
                            XmlNode applyNode = clazz.SelectSingleNode("ApplyTo");
                            if (applyNode != null)
                                sclass.ParentName = applyNode.InnerText;                        
                    }

                    #region Base classes

                    // A base-class name that has a DerivedFrom is still treated as a child, not as
                    // a top-level style.
                    if (string.IsNullOrEmpty(sclass.ParentName) && IsValidBaseClass(sclass.StyleName))
                    {
                        styles.Add(sclass.StyleName, sclass);
                    }
                    else
                    {
                        StyleClass parent = GetStyle(styles, sclass.ParentName);
                        if (parent == null)
                        {
                            parent = GetStyle(waitingStyles, sclass.ParentName);
                        }

                        if (parent != null)
                        {
                            // Adding a duplicate name under the same parent, or a duplicate
                            // waiting name, throws ArgumentException. The catch below reports it,
                            // and the rest of the theme is not converted.
                            parent.Childs.Add(sclass.StyleName, sclass);
                        }
                        else
                        {
                            waitingStyles.Add(sclass.StyleName, sclass);
                        }

                    }
                    #endregion

                    // Properties are read after placement; this works because the tree holds
                    // references to the same StyleClass object.
                    ReadProperties(clazz, sclass);
                }

                // The second pass resolves styles whose parent was declared later. Only the
                // top-level styles dictionary is serialized, so a waiting style is output only if
                // its chain of parents ends at a base class.
                foreach (StyleClass sclass in waitingStyles.Values)
                {
                    StyleClass parent = GetStyle(styles, sclass.ParentName);
                    if (parent == null)
                    {
                        parent = GetStyle(waitingStyles, sclass.ParentName);
                    }

                    if (parent == null)
                        CommonServices.Output.AddWarningLine(Messages.FormatConversionThemeStyleWithNoParent(sclass.StyleName));
                    else if (parent.Childs.ContainsKey(sclass.StyleName))
                        CommonServices.Output.AddWarningLine(Messages.FormatConversionThemeDuplicateStyle(parent.StyleName, sclass.StyleName));
                    else
                        parent.Childs.Add(sclass.StyleName, sclass);
                }

                XmlNodeList tags = lvlDoc.SelectNodes("GxTheme/HTMLNodes/HTMLTag");
                // HTML tags are added to the top level after class resolution, so their keys never
                // take part in the parent lookups above.
                ReadHTMLTags(tags, styles);                
                
                Serialize(styles, defaults, writer);


            }
            catch (Exception ex)
            {
                CommonServices.Output.AddErrorLine(Messages.FormatConversionThemeUnknownError(ex.Message));                            
            }
        }

        return result;
    }

    /// <summary>
    /// The eleven names accepted as top-level base styles, compared case-sensitively.
    /// </summary>
    private static bool IsValidBaseClass(string name)
    {
        return (name == "Attribute" || name == "FreeStyleGrid" || name == "Grid" || name == "Table" || name == "Image" || name == "Button" 
        || name == "Hyperlink" || name == "TextBlock" || name == "ErrorViewer" || name == "Form" || name == "Messages");
    }

    /// <summary>
    /// A leading "." makes a Class and a leading "#" makes an Id, with the prefix stripped;
    /// anything else is an Element. The key is type plus name, so ".title" becomes "Classtitle" and
    /// "div" becomes "Elementdiv". ContextualTags are read recursively into the tag's children. A
    /// duplicate key throws ArgumentException.
    /// </summary>
    private static void ReadHTMLTags(XmlNodeList tags, IDictionary<string, StyleClass> parent)
    {
        foreach (XmlNode tag in tags)
        {
            StyleClass sclass = new StyleClass();
            sclass.StyleName = tag.SelectSingleNode("Name").InnerText;
            if (sclass.StyleName.StartsWith("."))
            {
                sclass.StyleType = "Class";
                sclass.StyleName = sclass.StyleName.Substring(1);
            }
            else if (sclass.StyleName.StartsWith("#"))
            {
                sclass.StyleType = "Id";
                sclass.StyleName = sclass.StyleName.Substring(1);
            }
            else
            {
                sclass.StyleType = "Element";
            }
            
            ReadProperties(tag, sclass);

            parent.Add(sclass.StyleType + sclass.StyleName, sclass);
                     

            XmlNodeList childTags = tag.SelectNodes("ContextualTags/HTMLTag");
            ReadHTMLTags(childTags, sclass.Childs);
        }
    }

    /// <summary>
    /// The name is taken from idref or else from ID, and the property is skipped when neither
    /// exists. Properties with status "default" are skipped, as are names containing "/", which
    /// also produce a warning. Font properties are prefixed "lines_" or "title_" according to their
    /// parent.
    /// </summary>
    private static void ReadProperties(XmlNode node, StyleClass cl)
    {
        XmlNodeList props = node.SelectNodes("Properties/Property");
        foreach (XmlNode prop in props)
        {
            ThemeProperty tprop = new ThemeProperty();
            if (prop.Attributes["idref"] != null)
            {
                tprop.Name = prop.Attributes["idref"].Value;
            }
            else if (prop.Attributes["ID"] != null)
            {
                tprop.Name = prop.Attributes["ID"].Value;
            }
            else
            {
                continue;
            }

            if (prop.Attributes["status"] != null && prop.Attributes["status"].Value == "default")
                continue; // We are not interested in these properties.

            if (prop.Attributes["parent"] != null)
            {
                if (prop.Attributes["parent"].Value == "LinesFont")
                {
                    tprop.Name = "lines_" + tprop.Name;
                }
                else if (prop.Attributes["parent"].Value == "TitleFont")
                {
                    tprop.Name = "title_" + tprop.Name;
                }
            }
            if (tprop.Name.IndexOf('/') >= 0)
            {
                CommonServices.Output.AddWarningLine(Messages.FormatConversionThemePropertyInvalidCharacter(tprop.Name, cl.StyleName));
                continue;
            }

            // When Value has child elements, each child becomes its own property, named after the
            // child element. The outer property name is then not used.
            XmlNodeList sizeNodeValue = prop.SelectNodes("Value/*");
            if (sizeNodeValue.Count > 0)
            {
                foreach (XmlNode sizeValue in sizeNodeValue)
                {
                    ThemeProperty sizeProp = new ThemeProperty();
                    sizeProp.Name = sizeValue.Name;
                    sizeProp.Value = sizeValue.InnerText;
                    cl.Properties.Add(sizeProp);
                }

                continue;
            }

            tprop.Value = prop.SelectSingleNode("Value").InnerText;
            cl.Properties.Add(tprop);
        }

    }

    /// <summary>
    /// Wraps the top-level styles, followed by the raw PredefinedTypes XML, in a single Styles
    /// element. The method returns true in every case.
    /// </summary>
    private static bool Serialize(Dictionary<string, StyleClass> styles, string defaults, XmlWriter writer)
    {
        bool result = true;
        writer.WriteStartElement("Styles");
        foreach (StyleClass sc in styles.Values)
        {
            sc.ToXml(writer);
        }
        XmlWriterHelper.WriteNodeFromContent(writer, new StringBuilder(defaults), false);
        writer.WriteEndElement();

        return result;
    }

    /// <summary>
    /// Depth-first search: it checks this dictionary's keys, then each child's Childs in
    /// enumeration order, and returns the first match. A null dictionary or a null name gives null,
    /// so a class without a parent name never matches anything.
    /// </summary>
    private static StyleClass GetStyle(Dictionary<string, StyleClass> node, string name)
    {
        if (node == null || name == null)
        {
            return null;
        }

        if (node.ContainsKey(name))
        {
            return node[name];
        }

        foreach (StyleClass child in node.Values)
        {
            StyleClass result = GetStyle(child.Childs, name);
            if (result != null)
                return result;
        }

        return null;
    }
    #endregion
  }
}
