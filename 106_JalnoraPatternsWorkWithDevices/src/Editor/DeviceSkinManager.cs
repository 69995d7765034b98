/*
 * Reads every *.skin XML file in the skins folder into DeviceSkin objects and keeps them in a
 * static dictionary keyed by skin id. The dictionary is built lazily by the first call to All or
 * Get and reused until ClearCache drops it, after which the next access reloads all files from
 * disk. LoadSkin reads the SmartDeviceSkin root element with small Read* helpers, each of which
 * can first move to a child path before reading an attribute. A failure while reading one file is
 * logged and that skin is skipped, so the other files still load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Drawing;
using Jalnora.Common.Exceptions;
using System.ComponentModel;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class DeviceSkinManager
    {
        /// <summary>
        /// Null until first use and after ClearCache; All and Get both load it on demand.
        /// </summary>
        static IDictionary<string, DeviceSkin> s_Skins;
        /// <summary>
        /// Returns an empty dictionary when the skins folder doesn't exist. Identifiers must be
        /// distinct across files, because Dictionary.Add throws on a repeated key and nothing here
        /// catches that.
        /// </summary>
        static IDictionary<string, DeviceSkin> LoadSkins()
        {
            String folder = new PathHelper().SkinsPath;

            IDictionary<string, DeviceSkin> skins = new Dictionary<string, DeviceSkin>();

            if (Directory.Exists(folder))
            {
                foreach (String fileName in Directory.GetFiles(folder, "*.skin"))
                {
                    DeviceSkin skin = LoadSkin(fileName);
                    // LoadSkin returns null for a file it couldn't read; such files are left out.
                    if (skin != null)
                        skins.Add(skin.Identifier, skin);
                }
            }

            return skins;
        }

        /// <summary>
        /// With a null xpath the attributes are read from nav itself; otherwise from the first node
        /// the path selects. A missing node, or a missing or non-numeric x or y, throws, and
        /// LoadSkin catches it.
        /// </summary>
        private static Point ReadLocation(XPathNavigator nav, String xpath)
        {
            if (xpath != null)
                nav = nav.SelectSingleNode(xpath);

            int x = int.Parse(nav.GetAttribute("x", String.Empty));
            int y = int.Parse(nav.GetAttribute("y", String.Empty));
            return new Point(x, y);
        }

        private static Size ReadSize(XPathNavigator nav, String xpath)
        {
            if (xpath != null)
                nav = nav.SelectSingleNode(xpath);

            int width = int.Parse(nav.GetAttribute("width", String.Empty));
            int height = int.Parse(nav.GetAttribute("height", String.Empty));
            return new Size(width, height);
        }

        /// <summary>
        /// XPathNavigator.GetAttribute returns an empty string, not null, when the attribute is
        /// absent, which is what ReadBool and ReadImage test for.
        /// </summary>
        private static string ReadString(XPathNavigator nav, String xpath, String attName)
        {
            if (xpath != null)
                nav = nav.SelectSingleNode(xpath);
            return nav.GetAttribute(attName, String.Empty);
        }

        private static Color ReadColor(XPathNavigator nav, String xpath, String attName)
        {
            String str = ReadString(nav, xpath, attName);
            TypeConverter converter = new ColorConverter();
            // Conversion uses the invariant culture through ColorConverter, so the same file
            // yields the same colors under any locale.
            return (Color)converter.ConvertFromInvariantString(str);
        }

        private static int ReadInt(XPathNavigator nav, String xpath, String attName)
        {
            return int.Parse(ReadString(nav, xpath, attName));
        }

        private static decimal ReadDecimal(XPathNavigator nav, String xpath, String attName)
        {
            // With the invariant culture a value such as 1.5 parses as one and a half even where
            // the local decimal separator is a comma.
            return decimal.Parse(ReadString(nav, xpath, attName), CultureInfo.InvariantCulture);
        }


        private static bool ReadBool(XPathNavigator nav, String xpath, String attName)
        {
            String str = ReadString(nav, xpath, attName);
            // An absent or empty attribute counts as false; any other text must be true or false
            // (case-insensitive) or bool.Parse throws.
            if (string.IsNullOrEmpty(str))
                return false;
            else
                return bool.Parse(str);
        }

        private static Image ReadImage(XPathNavigator nav, String xpath, String attName)
        {
            String filename = ReadString(nav, xpath, attName);
            if (string.IsNullOrEmpty(filename))
                return null;

            // Relative file names are resolved against the skins folder, so icon="x.png" loads
            // x.png from the folder the .skin files came from.
            if (!Path.IsPathRooted(filename))
            {
                String runDirectory = new PathHelper().SkinsPath;
                filename = Path.Combine(runDirectory, filename);
            }
            return new Bitmap(filename);
        }

        private static DeviceSkin LoadSkin(String fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(fileName);
                XPathNavigator nav = doc.CreateNavigator();
                // All later reads are relative to the SmartDeviceSkin root element; if it is
                // missing, nav becomes null and the first read throws into the catch below.
                nav = nav.SelectSingleNode("SmartDeviceSkin");

                DeviceSkin skin = new DeviceSkin();
                skin.Identifier = ReadString(nav, null, "id");
                skin.Name = ReadString(nav, null, "name");
                skin.Icon = ReadImage(nav, null, "icon");
                skin.Background = ReadImage(nav, null, "background");
                skin.PixelPerDipX = ReadDecimal(nav, null, "pixelPerDipX");
                skin.PixelPerDipY = ReadDecimal(nav, null, "pixelPerDipY");

                skin.EntityName_Location = ReadLocation(nav, "EntityName");
                skin.FiltersLabel_Location = ReadLocation(nav, "FiltersLabel");
                skin.OrdersLabel_Location = ReadLocation(nav, "OrdersLabel");

                #region ListPanel
                skin.ListPanel_BackColor = ReadColor(nav, "ListPanel", "backcolor");
                skin.ListPanel_Location = ReadLocation(nav, "ListPanel");
                skin.ListPanel_Size = ReadSize(nav, "ListPanel");
                skin.ListPanel_ForeColor = ReadColor(nav, "ListPanel", "forecolor");
                skin.ListPanel_LinkColor = ReadColor(nav, "ListPanel", "linkcolor");
                skin.ListPanel_Split = ReadImage(nav, "ListPanel", "split");
                skin.ListPanel_RightImage = ReadImage(nav, "ListPanel", "rightImage");
                #endregion
                #region ActionPanel
                skin.ActionPanel_BackColor = ReadColor(nav, "ActionPanel", "backcolor");
                skin.ActionPanel_Location = ReadLocation(nav, "ActionPanel");
                skin.ActionPanel_Width = ReadInt(nav, "ActionPanel", "width");
                #endregion
                #region SectionsControl
                skin.SectionsControl_BackColor = ReadColor(nav, "SectionsControl", "backcolor");
                skin.SectionsControl_Location = ReadLocation(nav, "SectionsControl");
                skin.SectionsControl_Size = ReadSize(nav, "SectionsControl");
                #endregion
                #region Section
                skin.Section_Size = ReadSize(nav, "Section");
                // An absent pictureBox1 attribute reads as false.
                skin.SectionPictureBox1_Visible = ReadBool(nav, "Section", "pictureBox1");

                // A path with a slash selects a nested element, here PanelAttributes inside
                // Section.
                skin.SectionPanelAttributes_Location = ReadLocation(nav, "Section/PanelAttributes");
                skin.SectionPanelAttributes_Size = ReadSize(nav, "Section/PanelAttributes");
                #endregion
                #region Line
                skin.LineBackground = ReadImage(nav, "Line", "background");
                skin.LineSelectedBackground = ReadImage(nav, "Line", "selectedBackground");
                skin.LineLeftItem_Location = ReadLocation(nav, "Line/LeftItem");
                skin.LineLeftItem_ForeColor = ReadColor(nav, "Line/LeftItem", "forecolor");
                skin.LineLeftItem_SelectedForeColor = ReadColor(nav, "Line/LeftItem", "selectedForecolor");
                skin.LineRightAtt_Location = ReadLocation(nav, "Line/RightAtt");
                skin.LineRightAtt_Relative = ReadBool(nav, "Line/RightAtt", "relative");
                skin.LineRightAtt_ForeColor = ReadColor(nav, "Line/RightAtt", "forecolor");
                skin.LineRightAtt_SelectedForeColor = ReadColor(nav, "Line/RightAtt", "selectedForecolor");
                #endregion

                return skin;
            }
            catch (Exception e)
            {
                // The exception is logged instead of rethrown, so a malformed file yields null and
                // LoadSkins skips it.
                ExceptionManager.LogException(e);
            }

            return null;
        }

        public static void ClearCache()
        {
            // The next All or Get call rereads every skin file.
            s_Skins = null;
        }

        public static IEnumerable<DeviceSkin> All
        {
            get
            {
                if (s_Skins == null)
                    s_Skins = LoadSkins();

                return s_Skins.Values;
            }
        }

        /// <summary>
        /// Returns null when no loaded skin has the given identifier.
        /// </summary>
        public static DeviceSkin Get(String deviceId)
        {
            if (s_Skins == null)
                s_Skins = LoadSkins();

            DeviceSkin skin;
            if (s_Skins.TryGetValue(deviceId, out skin))
                return skin;

            return null;
        }
    }
}
