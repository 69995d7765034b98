/*
 * Holds the search package's user preferences, stored as strings through ConfigurationHelper under
 * the "search" section. It also builds the "Search" configuration category with General and Search
 * Engines pages when the type is first used. The default-engine property shows as a list of loaded
 * engines through a type converter, while the stored value is the engine key. Setters persist the
 * new value first and then raise a change event whose sender is that value.
 */
using System;

using Jalnora.Architecture.UI.Framework.Services;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Jalnora.Common.Helpers;
using Jalnora.Packages.FullTextSearch.OpenSearch;
using Jalnora.Common.Localization;

namespace Jalnora.Packages.FullTextSearch
{
	public class Settings
	{
		public class GeneralConfigurationCategory : ConfigurationCategory
		{
			/// <summary>
			/// Shows the shared searchGeneralSettings instance, so edits on this page change the
			/// same object that GeneralSettings returns.
			/// </summary>
			public GeneralConfigurationCategory() : base("General", Messages.General, searchGeneralSettings) { }
		}

		public class EnginesConfigurationCategory : ConfigurationCategory
		{
			public EnginesConfigurationCategory() : base("Search Engines", Messages.SearchEngines, searchEnginesConfig) { }

			/// <summary>
			/// Assigns the new control to Loader before returning it, so the category holds the
			/// same editor instance it hands out.
			/// </summary>
			public override Control CreateEditor()
			{
				SearchEnginesConfigControl control = new SearchEnginesConfigControl();
				this.Loader = control;
				return control;		
			}
		}

		/// <summary>
		/// Limits the default engine property to the engines currently loaded, shown exclusively as
		/// a list, and maps a chosen SearchEngine to its Key string.
		/// </summary>
		private class SearchEnginesConverter : TypeConverter
		{
			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}
			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new StandardValuesCollection(searchEnginesConfig.SearchEngines);
			}
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(SearchEngine) || base.CanConvertFrom(context, sourceType);
			}
			/// <summary>
			/// A SearchEngine becomes its Key and null becomes "". Any other input is left to the
			/// base converter.
			/// </summary>
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				if (value is SearchEngine)
				{
					return ((SearchEngine)value).Key;
				}
				if (value == null)
				{
					return "";
				}
				return base.ConvertFrom(context, culture, value);
			}

			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			{
				if (value is SearchEngine)
				{
					return base.ConvertTo(context, culture, ((SearchEngine)value).Key, destinationType);
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}

		#region Initialization

		/// <summary>
		/// Static field initializers run in textual order before the static constructor body. The
		/// category, settings instance and engines config therefore exist before the nested
		/// categories below read them in their base constructor calls.
		/// </summary>
		private static ConfigurationCategory category = new ConfigurationCategory("Search", Messages.Search);
		private static Settings searchGeneralSettings = new Settings();
		private static SearchEnginesConfig searchEnginesConfig = new SearchEnginesConfig();

		static Settings()
		{
			ConfigurationCategory generalCategory = new GeneralConfigurationCategory();
			Category.Categories.Add(generalCategory);
			ConfigurationCategory enginesCategory = new EnginesConfigurationCategory();
			Category.Categories.Add(enginesCategory);
		}

		#endregion

		public static ConfigurationCategory Category
		{
			get
			{
				return category;
			}
		}

		public static Settings GeneralSettings
		{
			get
			{
				return searchGeneralSettings;
			}
		}

		/// <summary>
		/// Stores the engine key as a string, with string.Empty when nothing was saved. The
		/// converter supplies the choices shown in the property grid.
		/// </summary>
		[TypeConverter(typeof(SearchEnginesConverter))]
		[Browsable(true)]
		[LocalizedDisplayName(typeof(Messages), "DefaultExternalSearchEngine")]
		[LocalizedDescription(typeof(Messages), "DefaultExternalSearchEngineDescription")]
		[Editor]
		public string DefaultSearchEngine
		{
			get
			{
				return this.GetSetting("DefaultSearchEngine", string.Empty);
			}
			set
			{
				this.SetSetting("DefaultSearchEngine", value);
				OnDefaultSearchEngineChanged(value);
			}
		}

		[LocalizedDisplayName(typeof(Messages), "OpenResultsInNewWindow")]
		[LocalizedDescription(typeof(Messages), "OpenResultsInNewWindowDescription")]
		public bool OpenResultInNewWindow
		{
			get
			{
				return this.GetSetting("OpenResultInNewWindow", true);
			}
			set
			{
				SetSetting("OpenResultInNewWindow", value);
				OnOpenResultsInNewWindowChanged(value);
			}
		}

		[Browsable(false)]
		public bool AlreadyInitialized
		{
			get
			{
				return this.GetSetting("AlreadyInitialized", false);
			}
			set
			{
				this.SetSetting("AlreadyInitialized", value);
			}
		}

		private void SetSetting(string propName, string propValue)
		{
			Jalnora.Common.Helpers.ConfigurationHelper.SetUserSetting("search", propName, propValue);
		}

		/// <summary>
		/// Booleans are stored through bool.ToString, as "True" or "False".
		/// </summary>
		private void SetSetting(string propName, bool propValue)
		{
			this.SetSetting(propName, propValue.ToString());
		}

		private string GetSetting(string propName, string defaultValue)
		{
			string value;
			if (Jalnora.Common.Helpers.ConfigurationHelper.TryGetUserSetting("search", propName, out value))
			{
				return value;
			}
			return defaultValue;
		}

		/// <summary>
		/// A missing value yields the default's text, which parses back to the default. A stored
		/// value that does not parse, such as "yes", also returns defaultValue.
		/// </summary>
		private bool GetSetting(string propName, bool defaultValue)
		{
			try
			{
				return bool.Parse(this.GetSetting(propName, defaultValue.ToString()));
			}
			catch
			{
				return defaultValue;
			}
		}

		public event EventHandler DefaultSearchEngineChanged;
		public event EventHandler OpenResultsInNewWindowChanged;

		/// <summary>
		/// The sender is the new setting value rather than this Settings instance, which handlers
		/// must expect.
		/// </summary>
		private void OnDefaultSearchEngineChanged(string value)
		{
			if (DefaultSearchEngineChanged != null)
				DefaultSearchEngineChanged(value, new EventArgs());
		}
		private void OnOpenResultsInNewWindowChanged(bool value)
		{
			if (OpenResultsInNewWindowChanged != null)
				OpenResultsInNewWindowChanged(value, new EventArgs());
		}
	}
}
