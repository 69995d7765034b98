/*
 * Loads a theme's XML into its three parts: styles (predefined types, styles, transformations and
 * responsive rules), fonts and palette colors. ReadStyles first runs PerformNeededConversions,
 * which records the schema version on the part and, for older versions, swaps the navigator for an
 * in-memory copy that may be rewritten. That stored version then picks the path for every element.
 * Below version 3, new style and transform objects are built and merged with the Put helpers,
 * which replace a matching entry in place or append. From version 3 on, the XML only refreshes
 * objects already tied to model entities, located by Guid and then by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Xml.XPath;
using System.Globalization;

using Jalnora.Architecture.Common.Base;
using Jalnora.Common.Helpers.Cache;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Property;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Packaging;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Helpers.Strings;

using CaldaTro.Common;
using CaldaTro.Common.Services;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.CustomTypes;



namespace CaldaTro.Common.KMW
{
    public class Theme
    {
        /// <summary>
        /// Name of the child element whose text holds the schema version; PerformNeededConversions
        /// reads it.
        /// </summary>
        private const string TAG_KMW_SCHEMA_VERSION = "KmwSchemaVersion";

        /// <summary>
        /// Part state is reset first, then the version is resolved, and only then are the sections
        /// read, because every loop below branches on part.KmwSchemaVersion. Predefined types are
        /// read before styles.
        /// </summary>
        internal static void ReadStyles(ThemeStylesPart part, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            part.InitializeStyles();

            // The returned navigator may point into a new in-memory document rather than the
            // caller's, so every read below must use it.
            nav = PerformNeededConversions(part, nav);

            XPathNavigator predefineTypesNav = nav.SelectSingleNode("PredefinedTypes");
            if (predefineTypesNav != null)
            {
                ReadPredefinedTypes(part, predefineTypesNav);
            }

            // Each section gets its own cloned navigator, so moving into Styles does not move nav
            // away from the level where Transformations and ResponsiveRules are looked up.
            XPathNavigator xpn = nav.CreateNavigator();
            if (xpn.MoveToChild("Styles", "") && xpn.MoveToFirstChild())
            {
                do
                {
                    // In a do-while, continue jumps to the MoveToNext condition, so whitespace
                    // nodes are skipped without ending the loop.
                    if (xpn.NodeType == XPathNodeType.Whitespace)
                        continue;
                    // Before version 3 every element becomes a new style. From version 3 on,
                    // elements whose name IsReferenceable only update the style already bound to a
                    // model class; other elements are still built as new styles.
                    if (part.KmwSchemaVersion < 3 || !ThemeStyle.IsReferenceable(xpn.Name))
                    {
                        // Top-level styles have no parent, and their Name attribute also serves as
                        // the base class name passed down to all nested styles.
                        ReadStyle(part, null, part.Styles, null, xpn.GetAttribute("Name", ""), xpn.CreateNavigator(), options, output);
                    }
                    else
                    {
                        ReadReferenceableStyleProperties(part, xpn.CreateNavigator(), options, output);
                    }
                } while (xpn.MoveToNext());
            }

            XPathNavigator transfNav = nav.CreateNavigator();
            if (transfNav.MoveToChild("Transformations", "") && transfNav.MoveToFirstChild())
            {
                do
                {
                    if (transfNav.NodeType == XPathNodeType.Whitespace)
                        continue;
                    // Transformations follow the same version split: older files create transforms
                    // by name, while newer ones update transforms bound to model entities.
                    if (part.KmwSchemaVersion < 3)
                    {
                        ReadTransformation(part, transfNav.GetAttribute("Name", ""), transfNav.CreateNavigator(), options, output);
                    }
                    else
                    {
                        ReadReferenceableTransformationProperties(part, transfNav, output);
                    }
                } while (transfNav.MoveToNext());

            }

            XPathNavigator responsiveErulesNav = nav.CreateNavigator();
            if (responsiveErulesNav.MoveToChild("ResponsiveRules", "") && responsiveErulesNav.MoveToFirstChild())
            {
                do
                {
                    if (responsiveErulesNav.NodeType == XPathNodeType.Whitespace)
                        continue;

                    // Responsive rules are read the same way for every version and are merged by
                    // RuleId.
                    ReadResponsiveRule(part, responsiveErulesNav.CreateNavigator(), options, output);
                } while (responsiveErulesNav.MoveToNext());

            }
            // This test must run before the assignment below, which marks the part as version 3
            // whatever the input was.
            if (part.KmwSchemaVersion < 3)
            {
                ThemeEntitiesHelper.SetConvertingTheme(part, true);
            }
            part.KmwSchemaVersion = 3;
            part.Dirty = true;

        }

        /// <summary>
        /// Finds the model class by the Guid attribute, falling back to the Name attribute. It then
        /// rebuilds the bound style as a fresh object of the same internal type, parent and base
        /// class name, and swaps it in. The Guid attribute must parse, because the Guid constructor
        /// throws on a missing or malformed value.
        /// </summary>
        private static void ReadReferenceableStyleProperties(ThemeStylesPart part, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            Guid importedGuid = new Guid(nav.GetAttribute("Guid", ""));
            ThemeClass themeClass = ThemeClass.Get(part.Model, importedGuid);
            if (themeClass == null)
            {
                themeClass = ThemeClass.Get(part.Model, nav.GetAttribute("Name", ""));
            }
            if (themeClass != null)
            {
                ThemeStyle style;
                if (part.ThemeStylesByEntityId.TryGetValue(themeClass.Id, out style))
                {
                    ThemeStyle savedStyle = null;
                    try
                    {
                        // A new object is built, rather than writing onto the existing style, so
                        // that properties absent from the XML fall back to the type's defaults.
                        savedStyle = ThemeStyle.GetFromInternalType(style.GetInternalType(), part, style.Parent, style.BaseClassName);
                    }
                    catch (Exception ex)
                    {
                        // Peor caso posible el estilo ya existe en el modelo, no lo pude cargar, pero no quiero que se reemplace
                        XmlDocument doc = new XmlDocument();
                        // The element is loaded whole only to test whether it carries any text. An
                        // element with no text logs the error and leaves the existing style
                        // untouched; any other element rethrows.
                        doc.Load(nav.ReadSubtree());
                        if (string.IsNullOrEmpty(doc.InnerText))
                        {
                            ExceptionManager.LogException(ex);
                            return;
                        }
                        throw;
                    }
                    ReadStyleProperties(part, savedStyle, nav.CreateNavigator(), options, output);
                    savedStyle.Entity = themeClass;
                    // Child styles move to the replacement, so the subtree survives the swap.
                    style.Styles.ForEach(child =>
                    {
                        child.Parent = savedStyle;
                        savedStyle.Styles.Add(child);
                    });
                    if (style.Parent != null)
                    {
                        // Remove followed by Add puts the replacement at the end of its
                        // collection, not at the old position.
                        style.Parent.Styles.Remove(style);
                        style.Parent.Styles.Add(savedStyle);
                        savedStyle.Parent = style.Parent;
                    }
                    else
                    {
                        part.Styles.Remove(style);
                        part.Styles.Add(savedStyle);
                    }
                    // The lookup by entity id is updated so later lookups for this class reach the
                    // replacement rather than the discarded style.
                    part.ThemeStylesByEntityId[themeClass.Id] = savedStyle;
                    // This runs after Entity is set because ReadResponsiveStyles copies the
                    // owner's Entity onto every responsive style.
                    ReadResponsiveStyles(part, savedStyle, nav.CreateNavigator(), options, output);
                }
                else if (output != null)
                {
                    output.Add(new OutputError(string.Format(Resources.Messages.CouldNotLoadPropertiesForThemeClass, nav.GetAttribute("Name", "")), MessageLevel.Warning));
                }
            }
            else if (output != null)
            {
                output.Add(new OutputError(string.Format(Resources.Messages.ThemeClassDoesNotExist, nav.GetAttribute("Name", "")), MessageLevel.Warning));
            }
        }

        /// <summary>
        /// Moves propNav itself into ResponsiveStyles, so callers pass a clone. Each child is read
        /// as a style owned by this style, using its base class name, and merged by type, name and
        /// ResponsiveRuleId.
        /// </summary>
        private static void ReadResponsiveStyles(ThemeStylesPart part, ThemeStyle style, XPathNavigator propNav, ImportOptions options, OutputMessages output)
        {
            if (propNav.MoveToChild("ResponsiveStyles", "") && propNav.MoveToFirstChild())
            {
                do
                {
                    ReadStyle(part, style, style.ResponsiveStyles, null, style.BaseClassName, propNav.CreateNavigator(), options, output);
                }
                while (propNav.MoveToNext());
            }

            // This runs even when the element has no ResponsiveStyles, so responsive styles
            // already present also get the owner's entity.
            foreach (ThemeStyle responsiveStyle in style.ResponsiveStyles)
            {
                responsiveStyle.Entity = style.Entity;
            }
        }

        /// <summary>
        /// Version 3 path: finds the model transformation by Guid, then by name, and deserializes
        /// the XML onto the transform already bound to it. UpdatePropertiesFromEntity runs
        /// afterwards so that values taken from the entity are refreshed.
        /// </summary>
        private static void ReadReferenceableTransformationProperties(ThemeStylesPart part, XPathNavigator nav, OutputMessages output)
        {

            Guid importedGuid = new Guid(nav.GetAttribute("Guid", ""));
            ThemeTransformation trans = ThemeTransformation.Get(part.Model, importedGuid);
            if (trans == null)
            {
                trans = ThemeTransformation.Get(part.Model, nav.GetAttribute("Name", ""));
            }
            if (trans != null)
            {
                ThemeTransform transf;
                if (part.ThemeTransformsByEntityId.TryGetValue(trans.Id, out transf))
                {
                    transf.DeserializeFromXml<KMString>(nav);
                    transf.UpdatePropertiesFromEntity();
                }
                else if (output != null)
                {
                    output.Add(new OutputError(CaldaTro.Common.Resources.Messages.FormatCouldNotLoadPropertiesForThemeTransformation(nav.GetAttribute("Name", "")), MessageLevel.Warning));
                }
            }
            else if (output != null)
            {
                output.Add(new OutputError(CaldaTro.Common.Resources.Messages.FormatThemeTransformationDoesNotExist(nav.GetAttribute("Name", "")), MessageLevel.Warning));
            }
        }

        /// <summary>
        /// Each rule is always built new from its XML. Put then replaces any existing rule with the
        /// same RuleId, so importing the same rule twice leaves one entry.
        /// </summary>
        private static void ReadResponsiveRule(ThemeStylesPart part, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            ThemeResponsiveRule responsiveRule = new ThemeResponsiveRule(part);
            responsiveRule.DeserializeFromXml<KMString>(nav);

            Put(part.ResponsiveRules, responsiveRule);
        }

        /// <summary>
        /// Pre-version-3 path: builds a transform from the XML and names it from the Name
        /// attribute. Put replaces an existing transform with the same name or appends.
        /// </summary>
        private static void ReadTransformation(ThemeStylesPart part, string name, XPathNavigator xPathNavigator, ImportOptions options, OutputMessages output)
        {
            ThemeTransform transform = new ThemeTransform(part);
            transform.DeserializeFromXml<KMString>(xPathNavigator);
            transform.Name = name;

            // Outside edit mode, with the OnlyStyles import option, a transform is kept only when
            // a model transformation with the same name exists. That entity is attached; otherwise
            // the transform is dropped.
            if (part.Mode != Jalnora.Common.Mode.Edit && options.ThemeImportBehavior == ImportOptions.ThemeOptions.OnlyStyles)
            {
                ThemeTransformation addEntity = ThemeTransformation.Get(part.Model, transform.Name);
                if (addEntity != null)
                {
                    transform.Entity = addEntity;
                }
                else
                {
                    return;
                }
            }
            Put(part.Transforms, transform);
        }

        /// <summary>
        /// Public entry that returns the style without adding it to any collection. An empty
        /// baseClassName falls back to the element's Name attribute. The result can be null when
        /// the type could not be created and the element holds no text.
        /// </summary>
        public static ThemeStyle ReadStyle(ThemeStylesPart part, ThemeStyle parent, XPathNavigator nav, string styleType, string baseClassName, ImportOptions options, OutputMessages output)
        {
            return ReadStyle(part, parent, styleType, string.IsNullOrEmpty(baseClassName) ? nav.GetAttribute("Name", "") : baseClassName, nav, options, output);
        }

        private static void ReadStyle(ThemeStylesPart part, ThemeStyle parent, ThemeStyleCollection styles, string styleType, string baseClassName, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            // A PredefinedTypes element nested among styles is read as predefined types instead of
            // as a style.
            if (nav.Name == "PredefinedTypes")
            {
                ReadPredefinedTypes(part, nav);
                return;
            }
            ThemeStyle style = ReadStyle(part, parent, styleType, baseClassName, nav, options, output);

            // Put ignores null, so a style that failed to load adds nothing.
            Put(styles, style);
        }

        /// <summary>
        /// A null or empty styleType means the element name selects the internal style type.
        /// Children inherit styleType and baseClassName, so with styleType null each nested element
        /// still picks its own type by its own element name.
        /// </summary>
        private static ThemeStyle ReadStyle(ThemeStylesPart part, ThemeStyle parent, string styleType, string baseClassName, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            string importedName = nav.GetAttribute("Name", "");

            ThemeStyle style;
            try
            {
                style = ThemeStyle.GetFromInternalType(string.IsNullOrEmpty(styleType) ? nav.Name : styleType, part, parent, baseClassName);
            }
            catch (Exception ex)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(nav.ReadSubtree());
                if (string.IsNullOrEmpty(doc.InnerText))
                {
                    ExceptionManager.LogException(ex);
                    return null;
                }
                // Rethrowing keeps the original stack trace. Only elements with no text content
                // are treated as skippable.
                throw;
            }

            // Set unconditionally, so a missing Name attribute yields an empty name. The
            // description is only overwritten when present, keeping whatever default the new style
            // has.
            style.Name = importedName;

            string importedDescription = nav.GetAttribute("Description", "");
            if (!string.IsNullOrEmpty(importedDescription))
                style.Description = importedDescription;

            // Both readers get clones because they move their navigator. nav must still sit on the
            // style element for the Styles step below.
            ReadStyleProperties(part, style, nav.CreateNavigator(), options, output);
            ReadResponsiveStyles(part, style, nav.CreateNavigator(), options, output);

            if (nav.MoveToChild("Styles", "") && nav.MoveToFirstChild())
            {
                do
                {
                    if (nav.NodeType == XPathNodeType.Whitespace)
                        continue;

                    // Nested styles go into the new style's own Styles collection, with the new
                    // style as parent.
                    ReadStyle(part, style, style.Styles, styleType, baseClassName, nav.CreateNavigator(), options, output);
                } while (nav.MoveToNext());
            }
            return style;
        }

        /// <summary>
        /// For each child of Properties, the element name is mapped through AnalizePropertyName to
        /// a property name. The text is converted with that property's converter using the
        /// invariant culture, so parsing does not depend on the machine's locale. Does nothing if
        /// the style has no PropertyManager.
        /// </summary>
        private static void ReadStyleProperties(ThemeStylesPart part, ThemeStyle style, XPathNavigator propNav, ImportOptions options, OutputMessages output)
        {
            PropertyManager manager = (PropertyManager)style.GetPropertyOwner(null);
            if (manager == null)
                return;

            if (propNav.MoveToChild("Properties", "") && propNav.MoveToFirstChild())
            {
                do
                {
                    string propName = ThemeStylesPartHelper.AnalizePropertyName(part.GeneralInfo.GetEngineInfoResource(), propNav.Name);

                    string propValue = GetPropertyValue(propNav);

                    PropDefinition propDef = manager.GetPropertyDefinition(propName);
                    if (propDef != null)
                    {
                        TypeDescriptorContext tdc = new TypeDescriptorContext(manager.GetPropertyDescriptor(propName), manager.PropertiesObject);
                        object value = propValue;
                        // Converters that accept KMString get the text wrapped in one; other
                        // converters receive the raw string.
                        if (propDef.PropertyConverter.CanConvertFrom(typeof(KMString)))
                            value = new KMString(propValue);

                        object convValue = propDef.PropertyConverter.ConvertFrom(tdc, CultureInfo.InvariantCulture, value);
                        // An image property whose converter returned null for non-empty text falls
                        // back to ReadImageReference, which can resolve or create the image in the
                        // model.
                        if (propDef.PropertyType == typeof(LocalizableImageReference) && convValue == null && !String.IsNullOrEmpty(propValue))
                        {
                            convValue = ReadImageReference(part.Model, propValue);
                        }

                        style.SetPropertyValue(propName, convValue);
                    }
                    else if (options != null && options.ShowPropertiesErrors && propName != String.Empty)
                    {
                        output.Add(new OutputError(string.Format(Jalnora.Common.Properties.Resources.Messages.InvalidPropertyName, propName), MessageLevel.Warning));
                    }
                } while (propNav.MoveToNext());
            }
        }

        /// <summary>
        /// Value of an element navigator is the concatenated text of its descendants. Null passes
        /// through; any other text goes through StringCache.Get before being returned.
        /// </summary>
        private static string GetPropertyValue(XPathNavigator propNav)
        {
            string result = propNav.Value;
            if (result == null)
                return null;
            return StringCache.Get(result);
        }

        /// <summary>
        /// nav must sit on PredefinedTypes; it is moved onto its Type children. Each entry needs a
        /// non-empty ID and Default. The Default text is converted to a ThemeClassReferenceList
        /// with the part as context instance.
        /// </summary>
        private static void ReadPredefinedTypes(ThemeStylesPart part, XPathNavigator nav)
        {
            if (nav.MoveToChild("Type", ""))
            {
                TypeDescriptorContext tdc = new TypeDescriptorContext(null, part);
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(ThemeClassReferenceList));

                do
                {
                    string id = nav.GetAttribute("ID", "");
                    string defaultValue = string.Empty;
                    XPathNavigator defaultNav = nav.CreateNavigator();
                    if (defaultNav.MoveToChild("Default", ""))
                        defaultValue = defaultNav.Value;

                    if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(defaultValue))
                    {
                        ThemeClassReferenceList list = converter.ConvertFrom(tdc, CultureInfo.InvariantCulture, new KMString(defaultValue)) as ThemeClassReferenceList;
                        if (list != null)
                        {
                            // A list is added only if every reference resolved. One missing class
                            // drops the whole entry.
                            if (!list.Any(r => r.IsMissingEntity))
                                part.PredefinedStyles.Add(id, list);
                        }
                    }
                } while (nav.MoveToNext());
            }
        }

        /// <summary>
        /// Handles three text forms. A Guid-prefixed value uses the name after the prefix to find
        /// an Image, or creates an empty localizable one. The literal (none) means no image.
        /// Anything else is treated as a URL and becomes a new localizable image.
        /// </summary>
        private static LocalizableImageReference ReadImageReference(KBModel model, string propertyValue)
        {
            Guid importedGuid;
            string name;
            Image iconImage;
            if (GuidString.TryParseGuidPrefix(propertyValue, out importedGuid, out name))
            {
                iconImage = Image.Get(model, name) ?? LocalizableImages.CreateEmpty(model, name);
                return new LocalizableImageReference(iconImage.Key);
            }

            // Checked before GetUrl, which would otherwise turn (none) into the URL none.
            if (propertyValue == "(none)")
                return null;

            string url = GetUrl(propertyValue);
            EntityKey key = LocalizableImages.Create(model, url);
            return new LocalizableImageReference(key);
        }

        /// <summary>
        /// Returns the text between the first opening and the first closing parenthesis. For
        /// example, url(img/a.png) has index1 = 3 and index2 = 13, so Substring(4, 9) gives
        /// img/a.png. Text without both parentheses is returned whole.
        /// </summary>
        private static string GetUrl(string propertyValue)
        {
            if (propertyValue.Contains("(") && propertyValue.Contains(")"))
            {
                int index1 = propertyValue.IndexOf('(');
                int index2 = propertyValue.IndexOf(')');
                return propertyValue.Substring(index1 + 1, index2 - index1 - 1);
            }
            return propertyValue;
        }

        /// <summary>
        /// Scans for the first style with the same internal type, name and ResponsiveRuleId. If one
        /// is found, count stops at its index and it is replaced; otherwise count ends equal to
        /// Count and the style is appended. For example, with [A, B] and an incoming match for B,
        /// count is 1 and styles[1] is overwritten.
        /// </summary>
        private static void Put(ThemeStyleCollection styles, ThemeStyle style)
        {
            if (style != null)
            {
                int count = 0;
                foreach (ThemeStyle themeStyle in styles)
                {
                    if (themeStyle.GetInternalType() == style.GetInternalType() && themeStyle.Name == style.Name && themeStyle.GetPropertyValue<string>("ResponsiveRuleId") == style.GetPropertyValue<string>("ResponsiveRuleId"))
                        break;
                    count++;
                }
                if (count < styles.Count)
                {
                    styles[count] = style;
                }
                else
                {
                    styles.Add(style);
                }
            }
        }

        /// <summary>
        /// Same replace-or-append rule as for styles, matched by RuleId only.
        /// </summary>
        private static void Put(ThemeResponsiveRuleCollection rules, ThemeResponsiveRule rule)
        {
            if (rule != null)
            {
                int count = 0;
                foreach (ThemeResponsiveRule themeStyle in rules)
                {
                    if (themeStyle.RuleId == rule.RuleId)
                        break;
                    count++;
                }
                if (count < rules.Count)
                {
                    rules[count] = rule;
                }
                else
                {
                    rules.Add(rule);
                }
            }
        }

        /// <summary>
        /// Same replace-or-append rule, matched by Name only; the first transform with that name is
        /// replaced.
        /// </summary>
        private static void Put(ThemeTransformCollection transforms, ThemeTransform transform)
        {
            if (transform != null)
            {
                int count = 0;
                foreach (ThemeTransform themeStyle in transforms)
                {
                    if (themeStyle.Name == transform.Name)
                        break;
                    count++;
                }
                if (count < transforms.Count)
                {
                    transforms[count] = transform;
                }
                else
                {
                    transforms.Add(transform);
                }
            }
        }

        /// <summary>
        /// The font list is cleared and the part re-initialized before reading, so the result is
        /// whatever Initialize adds plus the fonts in the XML. Fonts are appended without
        /// de-duplication.
        /// </summary>
        internal static void ReadFonts(ThemeFontsPart part, XPathNavigator nav)
        {
            part.Fonts.Clear();
            part.Initialize();
            if (nav.MoveToChild("Fonts", "") && nav.MoveToFirstChild())
            {
                do
                {
                    if (nav.NodeType == XPathNodeType.Whitespace)
                        continue;
                    ReadFont(part, part.Fonts, nav.CreateNavigator());
                } while (nav.MoveToNext());
            }
            part.Dirty = true;
        }

        private static void ReadFont(ThemeFontsPart part, ThemeFontCollection fonts, XPathNavigator nav)
        {
            ThemeFont font = ReadFont(part, nav);
            fonts.Add(font);
        }

        /// <summary>
        /// Same property conversion as ReadStyleProperties, but without the image fallback, and
        /// unknown property names are ignored without a warning. A font with no PropertyManager is
        /// returned with only its name.
        /// </summary>
        private static ThemeFont ReadFont(ThemeFontsPart part, XPathNavigator nav)
        {
            ThemeFont font = new ThemeFont(part);
            font.Name = nav.GetAttribute("Name", "");

            PropertyManager manager = (PropertyManager)font.GetPropertyOwner(null);
            if (manager == null)
                return font;

            XPathNavigator propNav = nav.CreateNavigator();
            if (propNav.MoveToChild("Properties", "") && propNav.MoveToFirstChild())
            {
                do
                {
                    string propName = ThemeStylesPartHelper.AnalizePropertyName(part.GeneralInfo.GetEngineInfoResource(), propNav.Name);

                    string propValue = GetPropertyValue(propNav);

                    PropDefinition propDef = manager.GetPropertyDefinition(propName);
                    if (propDef != null)
                    {
                        TypeDescriptorContext tdc = new TypeDescriptorContext(manager.GetPropertyDescriptor(propName), manager.PropertiesObject);
                        object value = propValue;
                        if (propDef.PropertyConverter.CanConvertFrom(typeof(KMString)))
                            value = new KMString(propValue);

                        object convValue = propDef.PropertyConverter.ConvertFrom(tdc, CultureInfo.InvariantCulture, value);

                        font.SetPropertyValue(propName, convValue);
                    }
                } while (propNav.MoveToNext());
            }

            return font;
        }

        /// <summary>
        /// The palette is replaced, not merged. Only element nodes are read, so comments and
        /// whitespace between colors are skipped.
        /// </summary>
        internal static void ReadColors(ThemeColorsPart part, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            part.PaletteColors.Clear();
            if (nav.MoveToChild("PaletteColors", "") && nav.MoveToFirstChild())
            {
                do
                {
                    if (nav.NodeType != XPathNodeType.Element)
                        continue;
                    ReadColor(part, part.PaletteColors, nav.CreateNavigator(), options, output);
                } while (nav.MoveToNext());
            }
            part.Dirty = true;
        }

        private static void ReadColor(ThemeColorsPart part, ThemePaletteColorCollection colors, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            PaletteColor color = ReadColor(part, nav, options, output);
            if (color != null)
                colors.Add(color);
        }

        /// <summary>
        /// Uses the lowercase name and color attributes. A color with no name is dropped. An
        /// unknown name gets a model color created for it. A warning is added unless the knowledge
        /// manager service reports that the KB is importing. If no such service is registered, the
        /// warning is always added.
        /// </summary>
        private static PaletteColor ReadColor(ThemeColorsPart part, XPathNavigator nav, ImportOptions options, OutputMessages output)
        {
            string colorName = nav.GetAttribute("name", "");
            if (String.IsNullOrEmpty(colorName))
                return null;

            ThemeColor themeColor = ThemeColor.Get(part.KBObject.Model, colorName);
            if (themeColor == null)
            {
                IKnowledgeManagerService km = Jalnora.Architecture.Common.Services.Services.TryGetService<IKnowledgeManagerService>();
                if (km == null || !km.GetIsImporting(part.KBObject.KB))
                    output.Add(new OutputError(String.Format(Jalnora.Common.Properties.Resources.Messages.InvalidPropertyName, colorName), MessageLevel.Warning));
                themeColor = ThemeColor.Create(part.KBObject.Model, colorName);
                if (themeColor == null)
                    return null;
            }

            string colorValue = nav.GetAttribute("color", "");
            // The parsed color is stored with the model color's Id, so palette entries refer to
            // model entities by id and not by name.
            ColorType2 color = ColorType2Converter.Converter.ConvertFromString(colorValue) as ColorType2;
            PaletteColor paletteColor = new PaletteColor(themeColor.Id, colorName, color);

            return paletteColor;
        }

        /// <summary>
        /// A missing version element means version 1. Text that does not parse leaves the part's
        /// current value unchanged. Any version other than 3 copies the subtree into an
        /// XmlDocument, but only version 1 is rewritten. The returned navigator sits on the copy's
        /// root element, so the relative selections in ReadStyles work as before.
        /// </summary>
        private static XPathNavigator PerformNeededConversions(ThemeStylesPart part, XPathNavigator nav)
        {
            XPathNavigator versionNav = nav.SelectSingleNode(TAG_KMW_SCHEMA_VERSION);
            if (versionNav != null)
            {
                int version;
                if (Int32.TryParse(versionNav.Value, out version))
                {
                    part.KmwSchemaVersion = version;
                }
            }
            else
            {
                part.KmwSchemaVersion = 1;
            }

            if (part.KmwSchemaVersion != 3)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(nav.ReadSubtree());
                if (part.KmwSchemaVersion == 1)
                {
                    ConvertFromSchemaVersion1To2(part, doc);
                }
                nav = doc.DocumentElement.CreateNavigator();
            }
            return nav;
        }

        /// <summary>
        /// Applies only to Web themes. It walks GxClass nodes under Styles breadth first. Each one
        /// nested as GxClass/Styles/GxClass gets its parent's Name prepended. Because parents are
        /// dequeued before their children, names build up the full path: Button, then Big becomes
        /// ButtonBig, then Red becomes ButtonBigRed.
        /// </summary>
        private static void ConvertFromSchemaVersion1To2(ThemeStylesPart part, XmlDocument document)
        {
            // Only the default theme has VeltaZa!
            CaldaTro.Common.Objects.Theme theme = part.KBObject as CaldaTro.Common.Objects.Theme;
            if (theme != null && theme.Type == CaldaTro.Common.Properties.Theme.Type_Enum.Web)
            {
                Dictionary<string, string> renamedGuids = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                Queue<XmlNode> pendingVeltaZa = new Queue<XmlNode>();

                foreach (XmlNode n in document.DocumentElement.SelectNodes("Styles/GxClass"))
                {
                    pendingVeltaZa.Enqueue(n);
                }

                while (pendingVeltaZa.Any())
                {
                    XmlNode node = pendingVeltaZa.Dequeue();
                    XmlNode parentNode = node.ParentNode.ParentNode;
                    if (parentNode.LocalName == "GxClass") // node is a SubClass
                    {
                        string nodeName = node.Attributes["Name"].Value;
                        string newName = parentNode.Attributes["Name"].Value + nodeName;
                        node.Attributes["Name"].Value = newName;

                        // Maps each old name to its new one, ignoring case. If two subclasses
                        // share an old name, the later one overwrites the entry.
                        renamedGuids[nodeName] = newName;
                    }

                    foreach (XmlNode n in node.SelectNodes("Styles/GxClass"))
                    {
                        pendingVeltaZa.Enqueue(n);
                    }
                }

                // Predefined types that refer to renamed classes are updated. Both the ID and the
                // whole Default text must equal an old name, ignoring case, to be rewritten.
                foreach (XmlNode n in document.DocumentElement.SelectNodes("PredefinedTypes/Type"))
                {
                    XmlAttribute idAttr = n.Attributes["ID"];
                    if (idAttr != null && renamedGuids.ContainsKey(idAttr.Value))
                    {
                        idAttr.Value = renamedGuids[idAttr.Value];
                    }

                    XmlNode defaultNode = n.SelectSingleNode("Default");
                    if (defaultNode != null && renamedGuids.ContainsKey(defaultNode.InnerText))
                    {
                        defaultNode.InnerText = renamedGuids[defaultNode.InnerText];
                    }
                }
            }

        }
    }
}
