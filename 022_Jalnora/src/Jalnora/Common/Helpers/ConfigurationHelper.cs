/*
 * Keeps the settings in one XmlDocument that is loaded lazily from SettingsFile and shared by all
 * calls. Its shape is settings/section[@name]/setting[@key], with the text in a value attribute.
 * Values are turned to and from text by their type's TypeConverter in the invariant culture, so
 * the file reads back the same under any regional settings. Every write changes the document and
 * saves the whole file under one lock. Reads take the same lock, so the lazy load happens only
 * once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Jalnora.Common.Helpers.IO;

namespace Jalnora.Common.Helpers
{
    /// <summary>
    /// The user's own settings (window places, options, last choices), kept by section and key in
    /// an XML file in the user's application data folder. A setting that cannot be read gives the
    /// caller's default.
    /// </summary>
    public static class ConfigurationHelper
    {
        private const string DefaultSection = "General";
        private const string FileName = "UserSettings.xml";
        private static readonly object s_Lock = new object();
        private static XmlDocument s_Document;
        private static string s_FilePath;

        /// <summary>
        /// The settings file; by default UserSettings.xml in the user's application data folder.
        /// </summary>
        public static string SettingsFile
        {
            // Computed on every read while no path is set, so the default follows
            // PathHelper.UserAppDataPath.
            get { return s_FilePath ?? Path.Combine(PathHelper.UserAppDataPath, FileName); }
            set
            {
                lock (s_Lock)
                {
                    s_FilePath = value;
                    // Dropping the cached document makes the next access load the new file. Every
                    // write has already been saved, so nothing pending is discarded.
                    s_Document = null;
                }
            }
        }

        #region Get

        public static string GetUserSetting(string key, string defaultValue)
        {
            return GetUserSetting(DefaultSection, key, defaultValue);
        }

        public static T GetUserSetting<T>(string key, T defaultValue)
        {
            return GetUserSetting<T>(DefaultSection, key, defaultValue);
        }

        public static string GetUserSetting(string section, string key, string defaultValue)
        {
            string value;
            // A setting element without a value attribute yields the empty string from
            // GetAttribute, not the default.
            return TryGetUserSetting(section, key, out value) ? value : defaultValue;
        }

        public static T GetUserSetting<T>(string section, string key, T defaultValue)
        {
            string text;
            if (!TryGetUserSetting(section, key, out text))
                return defaultValue;
            try
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
                // Any failure falls back to the default, including a type with no converter that
                // reads strings and malformed text. For example, a Width stored as "abc" and read
                // as int gives the default.
                return (T)converter.ConvertFromString(null, CultureInfo.InvariantCulture, text);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static bool TryGetUserSetting(string key, out string value)
        {
            return TryGetUserSetting(DefaultSection, key, out value);
        }

        public static bool TryGetUserSetting(string section, string key, out string value)
        {
            lock (s_Lock)
            {
                XmlElement setting = FindSetting(section, key, false);
                value = setting == null ? null : setting.GetAttribute("value");
                return setting != null;
            }
        }

        #endregion

        #region Set

        public static void SetUserSetting(string key, object value)
        {
            SetUserSetting(DefaultSection, key, value);
        }

        public static void SetUserSetting(string section, string key, object value)
        {
            lock (s_Lock)
            {
                // Storing null removes the key, so a later read returns the caller's default.
                if (value == null)
                {
                    Remove(section, key);
                }
                else
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
                    // Written in the invariant culture to match the reads in GetUserSetting<T>. A
                    // double 1.5 is stored as "1.5" even under a culture that uses a decimal
                    // comma.
                    string text = converter.ConvertToString(null, CultureInfo.InvariantCulture, value);
                    FindSetting(section, key, true).SetAttribute("value", text);
                }
                Save();
            }
        }

        public static void RemoveUserSetting(string key)
        {
            lock (s_Lock)
            {
                Remove(DefaultSection, key);
                Save();
            }
        }

        #endregion

        #region Forms

        /// <summary>
        /// Keeps where the form is, its size and whether it is maximized.
        /// </summary>
        public static void SetUserSettingPosition(string section, Form form)
        {
            // When the form is minimized or maximized, RestoreBounds gives its normal-state
            // rectangle, so a later restore still has a usable normal size. Each of the five calls
            // below saves the file separately.
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            SetUserSetting(section, "X", bounds.X);
            SetUserSetting(section, "Y", bounds.Y);
            SetUserSetting(section, "Width", bounds.Width);
            SetUserSetting(section, "Height", bounds.Height);
            SetUserSetting(section, "Maximized", form.WindowState == FormWindowState.Maximized);
        }

        /// <summary>
        /// Puts the form back where SetUserSettingPosition left it, when that place is on a screen.
        /// </summary>
        public static void GetUserSettingPosition(string section, Form form)
        {
            int width = GetUserSetting(section, "Width", 0);
            int height = GetUserSetting(section, "Height", 0);
            // Width and height default to 0, so a section that was never saved leaves the form
            // entirely untouched, maximized state included.
            if (width <= 0 || height <= 0)
                return;
            // X and Y fall back to the form's current place when they are missing.
            Rectangle bounds = new Rectangle(GetUserSetting(section, "X", form.Left), GetUserSetting(section, "Y", form.Top), width, height);
            foreach (Screen screen in Screen.AllScreens)
            {
                // The saved bounds are applied only if they overlap some screen's working area, so
                // a window saved on a monitor that is now gone keeps its default place. The
                // maximized state is applied either way.
                if (screen.WorkingArea.IntersectsWith(bounds))
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Bounds = bounds;
                    break;
                }
            }
            if (GetUserSetting(section, "Maximized", false))
                form.WindowState = FormWindowState.Maximized;
        }

        public static void SetUserSettingListView(string section, ListView listView)
        {
            for (int i = 0; i < listView.Columns.Count; i++)
                SetUserSetting(section, listView.Name + ".Column" + i, listView.Columns[i].Width);
        }

        public static void GetUserSettingListView(string section, ListView listView)
        {
            for (int i = 0; i < listView.Columns.Count; i++)
                listView.Columns[i].Width = GetUserSetting(section, listView.Name + ".Column" + i, listView.Columns[i].Width);
        }

        #endregion

        #region Store

        private static XmlDocument Document
        {
            get
            {
                // Loaded on first use. A missing file, or one that is not well-formed XML, gives
                // an empty document with a settings root, and the next save overwrites the file.
                if (s_Document == null)
                {
                    s_Document = new XmlDocument();
                    try
                    {
                        if (File.Exists(SettingsFile))
                            s_Document.Load(SettingsFile);
                    }
                    catch (XmlException)
                    {
                        s_Document = new XmlDocument();
                    }
                    if (s_Document.DocumentElement == null)
                        s_Document.AppendChild(s_Document.CreateElement("settings"));
                }
                return s_Document;
            }
        }

        private static XmlElement FindSetting(string section, string key, bool create)
        {
            XmlElement root = Document.DocumentElement;
            XmlElement sectionNode = null;
            // If the file holds duplicate sections, the last matching one wins. For duplicate
            // settings, the first matching one is returned below.
            foreach (XmlElement node in root.SelectNodes("section"))
                if (node.GetAttribute("name") == section)
                    sectionNode = node;
            if (sectionNode == null)
            {
                // Reads pass create as false and get null without the document changing. Writes
                // create the missing section and setting.
                if (!create)
                    return null;
                sectionNode = Document.CreateElement("section");
                sectionNode.SetAttribute("name", section);
                root.AppendChild(sectionNode);
            }
            foreach (XmlElement node in sectionNode.SelectNodes("setting"))
                if (node.GetAttribute("key") == key)
                    return node;
            if (!create)
                return null;
            XmlElement setting = Document.CreateElement("setting");
            setting.SetAttribute("key", key);
            sectionNode.AppendChild(setting);
            return setting;
        }

        private static void Remove(string section, string key)
        {
            XmlElement setting = FindSetting(section, key, false);
            if (setting != null)
                setting.ParentNode.RemoveChild(setting);
        }

        private static void Save()
        {
            string file = SettingsFile;
            string directory = Path.GetDirectoryName(file);
            // The folder is created first because Save fails when it is missing. A bare file name
            // has no directory part and is saved relative to the working folder.
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            Document.Save(file);
        }

        #endregion
    }
}
