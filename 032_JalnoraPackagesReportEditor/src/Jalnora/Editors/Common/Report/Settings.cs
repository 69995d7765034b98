/*
 * Exposes the layout editor's grid width and height as user configuration settings. Values are
 * stored as strings under the "LayoutEditor" section and converted back to typed values on read.
 * The static constructor builds a "Layout" configuration category with a "Grid" subcategory bound
 * to one shared Settings instance, so the configuration UI edits that instance's properties. Reads
 * fall back to ReportLayout.DefaultGridSize when nothing is stored.
 */
using System.ComponentModel;
using System.Drawing;

using Jalnora.Common.Framework.Config;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Common.Localization;
using Jalnora.Editors.Common.Report;

namespace Jalnora.Editors.Common.Report
{
	public class Settings
    {
        private const string gridWidthSetting = "GridWidth";
        private const string gridHeightSetting = "GridHeight";
        private const string layoutSettings = "LayoutEditor";

        static ConfigurationCategory category;
        static Settings gridSettings;

		/// <summary>
		/// Runs once, before the first use of the class, so Category and GridSettings are already
		/// set when first read.
		/// </summary>
		static Settings()
        {
            category = new ConfigurationCategory("Layout", Resources.Layout, null);

            gridSettings = new Settings();

            ConfigurationCategory report = new ConfigurationCategory("Grid", Resources.Grid, gridSettings);
            Category.Categories.Add(report);
        }

        public static ConfigurationCategory Category
        {
            get { return category; }
        }

        public static Settings GridSettings
        {
            get { return gridSettings; }
        }

        [LocalizedCategory(typeof(Resources), "Grid")]
		[LocalizedDescription(typeof(Resources), "GridWidth")]
		[LocalizedDisplayName(typeof(Resources), "Width")]
        public int GridWidth
        {
            get { return GetSetting<int>(gridWidthSetting, ReportLayout.DefaultGridSize.Width); }
            set { SetSetting<int>(gridWidthSetting, value);  }
        }

        [LocalizedDescription(typeof(Resources), "GridHeight")]
		[LocalizedCategory(typeof(Resources), "Grid")]
		[LocalizedDisplayName(typeof(Resources), "Height")]
		public int GridHeight
        {
			get { return GetSetting<int>(gridHeightSetting, ReportLayout.DefaultGridSize.Height); }
            set { SetSetting<int>(gridHeightSetting, value);  }
        }

        [Browsable(false)]
        public Size GridSize
        {
            // Reads both settings again on each access, so a changed width or height shows up at
            // once.
            get { return new Size(this.GridWidth, this.GridHeight); }
        }

        private void SetSetting(string propName, string propValue)
        {
            ConfigurationHelper.SetUserSetting(layoutSettings, propName, propValue);
        }

        /// <summary>
        /// Stores the value's ToString() text, which GetSetting&lt;T&gt; parses back through T's
        /// TypeConverter.
        /// </summary>
        private void SetSetting<T>(string propName, T propValue)
        {
            this.SetSetting(propName, propValue.ToString());
        }

        private string GetSetting(string propName, string defaultValue)
        {
            string r;
            if (ConfigurationHelper.TryGetUserSetting(layoutSettings, propName, out r))
                return r;
            return defaultValue;
        }

        /// <summary>
        /// Returns the default when T has no converter from string. Otherwise it parses the stored
        /// text. When nothing is stored, it parses the default's own text, so an int default
        /// round-trips to the same number.
        /// </summary>
        private T GetSetting<T>(string propName, T defaultValue)
        {
            TypeConverter c = TypeDescriptor.GetConverter(typeof(T));
            if (c == null || !c.CanConvertFrom(typeof(string)))
                return defaultValue;

            object r = c.ConvertFromString(this.GetSetting(propName, defaultValue.ToString()));
            // A converter that yields null also falls back to the default instead of casting null
            // to T.
            if (r == null)
                return defaultValue;
            return (T)r;
        }
	}
}
