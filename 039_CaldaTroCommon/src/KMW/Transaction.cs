/*
 * Rebuilds a transaction structure from its exported XML. ReadStructure scans the part's child
 * nodes for an optional redundancy marker and the first Level node, clears the root's items and
 * hands that node to DeserializeLevel. DeserializeLevel recursively fills each level's identity,
 * properties, attributes and nested levels. Level Guids are chosen so that no two levels share
 * one, preferring the exported value and then the Guid that a former level of the same name had.
 * Attribute problems are reported to the output instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.KMW
{
    internal class Transaction
    {
        public static void ReadStructure(StructurePart structure, XPathNavigator partData, IReferenceResolver resolver, OutputMessages output)
        {
            if (partData.MoveToFirstChild())
            {
                // Set only when the marker node comes before the Level node, because the loop
                // stops after the first Level.
                bool RedundancyFrom90 = false;
                do
                {
                    if (partData.Name.Equals("RedundancyFromPreviousVersion"))
                    {
                        RedundancyFrom90 = true;
                    }
                    else if (partData.Name.Equals("Level"))
                    {
                        // Remembers existing level Guids by name before the items are cleared,
                        // skipping any level whose Guid equals its transaction's Guid;
                        // ToDictionary throws if two such levels share a name.
                        IDictionary<string, Guid> oldLevelGuids = structure.GetLevels().Where(level => level.Guid != level.Transaction.Guid).ToDictionary(level => level.Name, level => level.Guid);
                        HashSet<Guid> guidsUsed = new HashSet<Guid>();
                        structure.Root.Items.Clear();
                        XmlDocument doc = new XmlDocument();
                        doc.Load(partData.ReadSubtree());
                        // The root's Guid is reserved before any child can claim it.
                        guidsUsed.Add(structure.Root.Guid);
                        DeserializeLevel(structure, structure.Root, doc.SelectSingleNode("Level"), RedundancyFrom90, output, oldLevelGuids, guidsUsed);
                        // Raised once, after the whole tree has been rebuilt.
                        structure.Root.OnStructureChanged();
                        break;
                    }
                }
                while (partData.MoveToNext());
            }
        }

        private static void DeserializeLevel(StructurePart part, TransactionLevel level, XmlNode xmlNode, bool RedundancyFrom90, OutputMessages output, IDictionary<string, Guid> oldLevelGuids, HashSet<Guid> guidsUsed)
        {
            XmlDocumentHelper helper = new XmlDocumentHelper(xmlNode);
            string strValue;

            // a. Name, Description, Type.
            if (level.Parent != null)
            {
                if (helper.ReadAttribute("Name", out strValue))
                    level.Name = strValue;
                if (helper.ReadAttribute("Type", out strValue))
                    level.Type = strValue;
                if (helper.ReadAttribute("Description", out strValue))
                    level.Description = strValue;

                bool specifiedGuid = false;
                if (helper.ReadAttribute("Guid", out strValue))
                {
                    // Throws if the Guid text is malformed.
                    Guid levelGuid = new Guid(strValue);
                    if (!guidsUsed.Contains(levelGuid))
                    {
                        level.Guid = levelGuid;
                        specifiedGuid = true;
                    }
                }
                Guid originalLevelGuid;
                // Guid order: an exported Guid not yet used, else the still-free Guid of a former
                // level with the same name, else the Guid the level already has. Example: if two
                // sibling levels both export Guid G, the first takes G and the second falls back
                // to its old Guid by name.
                if (!specifiedGuid && oldLevelGuids.TryGetValue(level.Name, out originalLevelGuid) && !guidsUsed.Contains(originalLevelGuid))
                {
                    level.Guid = originalLevelGuid;
                }
                // Recorded even when the level kept its existing Guid, so later levels cannot
                // reuse it.
                guidsUsed.Add(level.Guid);
            }

            // b. Properties.
            Properties.Read(level.Properties, xmlNode, output);

            // c. Attributes.
            foreach (XmlNode xmlChildNode in xmlNode.SelectNodes("Attribute|Level"))
            {
                // The union query returns Attribute and Level children in document order, so items
                // keep the exported order; a nested level is fully read before it is added.
                if (xmlChildNode.Name == "Level")
                {
                    // c.1) Level.
                    TransactionLevel newLevel = new TransactionLevel(level);
                    DeserializeLevel(part, newLevel, xmlChildNode, RedundancyFrom90, output, oldLevelGuids, guidsUsed);
                    level.Items.Add(newLevel);
                }
                else
                {
                    // c.2) Attribute.
                    XmlAttribute xmlChildNodeKeyOn = xmlChildNode.Attributes["guid"];
                    string name = xmlChildNode.InnerText;
                    CaldaTro.Common.Objects.Attribute attribute = null;
                    // The guid attribute is tried first; when it is absent or matches nothing, the
                    // lookup falls back to the node's text as the attribute name.
                    if (xmlChildNodeKeyOn != null)
                    {
                        Guid guid = new Guid(xmlChildNodeKeyOn.Value);
                        attribute = CaldaTro.Common.Objects.Attribute.Get(part.Model, guid);
                    }
                    if (attribute == null)
                    {
                        attribute = CaldaTro.Common.Objects.Attribute.Get(part.Model, name);
                    }

                    if (attribute != null)
                    {
                        TransactionAttribute att = new TransactionAttribute(part, attribute);

                        // c.2.1) Key On.
                        xmlChildNodeKeyOn = xmlChildNode.Attributes["key"];
                        // Only the exact text True makes the attribute a key; any other value, or
                        // a missing key attribute, leaves it as a non-key.
                        att.IsKey = xmlChildNodeKeyOn != null && xmlChildNodeKeyOn.Value == "True";

                        // c.2.2) IsNullable
                        xmlChildNodeKeyOn = xmlChildNode.Attributes["isNullable"];
                        if (xmlChildNodeKeyOn != null)
                        {
                            att.IsNullable = TableAttribute.IsNullableValueConverter.Parse<KMString>(part.Model, xmlChildNodeKeyOn.Value);
                        }
                        else
                        {
                            // A missing isNullable attribute means not nullable.
                            att.IsNullable = TableAttribute.IsNullableValue.False;
                        }

                        // c.2.3) IsRedundant
                        xmlChildNodeKeyOn = xmlChildNode.Attributes["isRedundant"];
                        if (xmlChildNodeKeyOn != null)
                        {
                            // Compared case-insensitively. When the attribute is absent and the
                            // redundancy marker was seen, the value set by the
                            // TransactionAttribute constructor is left unchanged.
                            att.IsRedundant = xmlChildNodeKeyOn.Value.ToLower() == "true";
                        }
                        else if (!RedundancyFrom90)
                        {
                            att.IsRedundant = false;
                        }

                        Properties.Read(att.Properties, xmlChildNode, output);
                        level.Items.Add(att);
                    }
                    else
                    {
                        // Unknown attributes are reported and left out of the level instead of
                        // stopping the import.
                        output.Add(new OutputError(Resources.Messages.FormatAttributeInStructureDoesNotExist(name, level.Name)));
                    }
                }
            }

            // d. DescriptionAttribute 
            level.LevelDescriptionAttribute.FromExport(xmlNode, "DescriptionAttribute");
            level.LevelImageAttribute.FromExport(xmlNode, "ImageAttribute");

            // e. AttributeProperties 
            foreach (XmlNode xmlChildNode in xmlNode.SelectNodes("AttributeProperties"))
            {
                // Runs after all of this level's items have been added, so the named attribute can
                // be looked up; a name that GetAttribute cannot resolve gives only a warning.
                XmlAttribute xmlChildNodeKeyOn = xmlChildNode.Attributes["Attribute"];
                if (xmlChildNodeKeyOn != null)
                {
                    TransactionAttribute att = level.GetAttribute(xmlChildNodeKeyOn.Value);
                    if (att != null)
                    {
                        Properties.Read(att.Properties, xmlChildNode, output);
                    }
                    else
                    {
                        output.Add(new OutputError(Resources.Messages.FormatAttributeInStructureDoesNotExist(xmlChildNodeKeyOn.Value, level.Name), MessageLevel.Warning));
                    }
                }
            }
        }
    }
}
