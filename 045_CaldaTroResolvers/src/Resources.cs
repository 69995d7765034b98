/*
 * Gives typed access to named strings of the CaldaTro.Resolvers.Resources resource set in this
 * assembly. One ResourceManager is created on first use and then reused. Each property looks up
 * its string on every read, in Culture, so changing Culture changes the reads that follow.
 */
using System.Globalization;
using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The strings of the resource set "CaldaTro.Resolvers.Resources" (Resources.resx) that this assembly's resolvers and loaders read by name; the resolver base classes read the same set through their own ResourceManager.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Null until the ResourceManager getter first runs.
		/// </summary>
		private static ResourceManager s_resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// Creation waits for first access, so nothing is loaded while no string is read.
				if (s_resourceManager == null)
					s_resourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", typeof(Resources).Assembly);
				return s_resourceManager;
			}
		}

		/// <summary>
		/// Null by default, and GetString with a null culture uses the thread's current UI culture,
		/// falling back through parent cultures to the neutral resources.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// GetString returns null when the name exists in no culture of the fallback chain, so each
		/// of these properties can yield null.
		/// </summary>
		internal static string FORMATTPropertyNameControlType
		{
			get { return ResourceManager.GetString("FORMATTPropertyNameControlType", Culture); }
		}

		/// <summary>
		/// Each getter passes a literal equal to its own name as the key, so renaming the property
		/// alone leaves the key unchanged.
		/// </summary>
		internal static string FORMATTPropertyValueComboBox
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueComboBox", Culture); }
		}

		internal static string FORMATTPropertyValueRadioButton
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueRadioButton", Culture); }
		}

		internal static string FORMATTPropertyValueEdit
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueEdit", Culture); }
		}

		internal static string FORMATTPropertyValueCheckBox
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueCheckBox", Culture); }
		}

		internal static string FORMATTPropertyValueDynamicComboBox
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueDynamicComboBox", Culture); }
		}

		internal static string FORMATTPropertyValueListBox
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueListBox", Culture); }
		}

		internal static string FORMATTPropertyValueDynamicListBox
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueDynamicListBox", Culture); }
		}

		internal static string FORMATTPropertyValueImage
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueImage", Culture); }
		}

		internal static string FORMATTPropertyValueEditAutocompleteNo
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueEditAutocompleteNo", Culture); }
		}

		internal static string FORMATTPropertyValueEditAutocompleteOnRequest
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueEditAutocompleteOnRequest", Culture); }
		}

		internal static string FORMATTPropertyValueEditAutocompleteIncremental
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueEditAutocompleteIncremental", Culture); }
		}

		/// <summary>
		/// Strings are not cached here; each read goes back to the ResourceManager, which keeps its
		/// loaded resource sets itself.
		/// </summary>
		internal static string FORMATTPropertyValueDataSourceFromValues
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueDataSourceFromValues", Culture); }
		}

		internal static string FORMATTPropertyValueDataSourceFromAttributes
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueDataSourceFromAttributes", Culture); }
		}

		internal static string FORMATTPropertyValueDataSourceFromDataProvider
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueDataSourceFromDataProvider", Culture); }
		}

		/// <summary>
		/// Keys must match the resx entries exactly, since ResourceManager compares names
		/// case-sensitively unless IgnoreCase is set.
		/// </summary>
		internal static string FORMATTPropertyValueAutocompleteInputTypeValues
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueAutocompleteInputTypeValues", Culture); }
		}

		internal static string FORMATTPropertyValueAutocompleteInputTypeDescriptions
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueAutocompleteInputTypeDescriptions", Culture); }
		}

		internal static string FORMATTPropertyValueFilterOperatorStartsWith
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueFilterOperatorStartsWith", Culture); }
		}

		internal static string FORMATTPropertyValueFilterOperatorContains
		{
			get { return ResourceManager.GetString("FORMATTPropertyValueFilterOperatorContains", Culture); }
		}
	}
}
