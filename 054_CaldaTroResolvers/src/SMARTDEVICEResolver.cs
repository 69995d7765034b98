/*
 * Supplies per-property behaviour for a group of smart-device settings. Each sealed class answers
 * for one property, through the resolver interfaces it implements: a default value, a fixed list
 * of choices, whether the property is shown, whether it applies, and whether a value is valid.
 * Every class derives from SMARTDEVICEResourceResolverBase, which adds one lazily built
 * ResourceManager shared by all of them, plus the comparison and lookup helpers inherited from
 * ResolverBase. The platform switches ANDROID, BLACKBERRY and IOS gate many of the others, which
 * hide themselves when TypedCompare finds the switch equal to false, and EXEC_TYPE then picks
 * which iOS execution property applies. Each resolver whose methods read another property names it
 * in GetDependencies, the rest return null, and because all lists and dependency arrays are
 * static, callers get the same array instances on every call.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Resources;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base for every resolver here. Besides the shared ResourceManager, it carries the
	/// ResolverBase helpers TypedCompare, Compare, GetValue and GetName that the subclasses call
	/// unqualified.
	/// </summary>
	internal class SMARTDEVICEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Builds the manager on the first call and hands back that same instance afterwards. The
		/// resource base name is fixed, and the assembly comes from the runtime type, which is the
		/// same assembly for every subclass here, so whichever resolver asks first creates a
		/// manager that all the others reuse.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}

		/// <summary>
		/// Static on a non-generic base, so there is a single slot for all subclasses rather than
		/// one per resolver type; it stays null until GetResourceManager first runs.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;

	}

	/// <summary>
	/// IsVisible ignores the bag and returns false, so this property is never shown, and its
	/// default is true.
	/// </summary>
	internal sealed class SMARTDEVICEMAIN_GENResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IResolver Members

		/// <summary>
		/// The out parameter carries the default and the true result reports that one was produced;
		/// every GetDefaultValue below follows this pattern, differing only in the value.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// Null because none of this resolver's methods read another property; resolvers that do
		/// read one return an array holding its name instead.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Hidden like MAIN_GEN, but it supplies no default because it does not implement
	/// IDefaultResolver.
	/// </summary>
	internal sealed class SMARTDEVICEMAIN_DBMSResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Same shape as MAIN_GEN: never shown, default true.
	/// </summary>
	internal sealed class SMARTDEVICEIS_WEB_GENResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Default for the ANDROID switch is true. The Android resolvers further down read this
	/// property and report themselves invisible only when it compares equal to false.
	/// </summary>
	internal sealed class SMARTDEVICEANDROIDResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// The BLACKBERRY switch starts false, so under defaults every BlackBerry resolver below
	/// reports itself invisible.
	/// </summary>
	internal sealed class SMARTDEVICEBLACKBERRYResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// The IOS switch starts true; it gates visibility of the three execution resolvers at the end.
	/// </summary>
	internal sealed class SMARTDEVICEIOSResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// WIN8 defaults to false, and no resolver here reads it.
	/// </summary>
	internal sealed class SMARTDEVICEWIN8Resolver : SMARTDEVICEResourceResolverBase, IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// WinPhone defaults to false and, like WIN8, is read by no resolver here.
	/// </summary>
	internal sealed class SMARTDEVICEWinPhoneResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Single-choice list whose first arguments ANDROID, BLACKBERRY, IOS, WIN8 and WinPhone are the
	/// same names as the switch properties above. With those switches at their defaults (true,
	/// false, true, false, false), the Android and iOS resolvers below are visible and the
	/// BlackBerry ones are hidden.
	/// </summary>
	internal sealed class SMARTDEVICEidMainMobilePlatformResolver : SMARTDEVICEResourceResolverBase, IValuesResolver
	{
        private static ValuesItem[] m_values =
		{
			new ValuesItem(@"ANDROID", @"Android"),
			new ValuesItem(@"BLACKBERRY", @"BlackBerry"),
			new ValuesItem(@"IOS", @"iOS"),
			new ValuesItem(@"WIN8", @"Windows 8"),
			new ValuesItem(@"WinPhone", @"Windows Phone")
		};

		#region IResolver Members

		/// <summary>
		/// Ignores the bag, so the offered choices never depend on other settings.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Both directions of translation go through ResolverBase helpers over m_values, so the
		/// offered list and the name/value mapping come from this one array.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Reports that non-exclusive values are not supported for this list.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Defaults to false, with no list, visibility or validity rule.
	/// </summary>
	internal sealed class SMARTDEVICEDynamicURLResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Adds no interface of its own; apart from the inherited resource manager, it only reports
	/// null dependencies.
	/// </summary>
	internal sealed class SMARTDEVICEServicesURLResolver : SMARTDEVICEResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Defaults to false, with no other rule.
	/// </summary>
	internal sealed class SMARTDEVICEInformationOnRequestsResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Two-entry list whose default, idEnableSmartCache, is the first argument of the entry paired
	/// with On, so the property starts On.
	/// </summary>
	internal sealed class SMARTDEVICEsmart_cache_controller_generationResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
        private static ValuesItem[] m_values =
		{
			new ValuesItem(@"idEnableSmartCache", @"On"),
			new ValuesItem(@"idDisableSmartCache", @"Off")
		};

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"idEnableSmartCache";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Crash-reporting switch: never shown, true by default, and read by the two resolvers that
	/// follow.
	/// </summary>
	internal sealed class SMARTDEVICEidSDCrashReportingEnabledResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
	
	/// <summary>
	/// Never shown, and it applies only while idSDCrashReportingEnabled compares equal to true,
	/// which holds under that switch's default.
	/// </summary>
	internal sealed class SMARTDEVICEidSDCrashReportingFormKeyResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Names the property IsApplicable reads, so the dependency list and the applicability test
		/// refer to the same setting.
		/// </summary>
		private static string [] m_dependencies = {"idSDCrashReportingEnabled"};

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YOUR_CRASH_REPORTING_FORM_KEY";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Example: with the switch at its default true, TypedCompare returns 0 and the key
			// applies. With the switch set to false, the result is non-zero and the key does not
			// apply.
			if (TypedCompare(propertyBag, "idSDCrashReportingEnabled", true) == 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}	
	
	/// <summary>
	/// Same gating as the form key: never shown, and applicable only while crash reporting compares
	/// equal to true; default false.
	/// </summary>
	internal sealed class SMARTDEVICEidSDCrashReportingIncludeLogDataResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "idSDCrashReportingEnabled" };

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idSDCrashReportingEnabled", true) == 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}	
	
	/// <summary>
	/// Like ServicesURL, it adds no interface beyond the base and reports null dependencies.
	/// </summary>
	internal sealed class SMARTDEVICEidPrivacyPolicyResolver : SMARTDEVICEResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}

	/// <summary>
	/// Android SDK directory: shown unless the ANDROID switch is false, and rejects null or empty
	/// values.
	/// </summary>
	internal sealed class SMARTDEVICEANDROID_SDK_DIRResolver : SMARTDEVICEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // The comparison is against false, not true. Under the default ANDROID = true, the
            // result is non-zero and the property stays visible; only a value comparing equal to
            // false hides it.
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		/// <summary>
		/// Two checks in order: a value Compare finds equal to null fails, then a value equal to
		/// the empty string fails. Anything else passes, so "" fails at the second check and any
		/// non-empty string passes both.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            if (Compare(propertyBag, value, null) == 0)
                return false;

            if (Compare(propertyBag, value, "") == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// JDK directory: same ANDROID visibility rule and the same non-null, non-empty validity rule
	/// as the Android SDK directory.
	/// </summary>
	internal sealed class SMARTDEVICEJDK_DIRResolver : SMARTDEVICEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            if (Compare(propertyBag, value, null) == 0)
                return false;

            if (Compare(propertyBag, value, "") == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Ant directory, again with the ANDROID visibility rule and the non-empty validity rule.
	/// </summary>
	internal sealed class SMARTDEVICEANT_DIRResolver : SMARTDEVICEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            if (Compare(propertyBag, value, null) == 0)
                return false;

            if (Compare(propertyBag, value, "") == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Shown with ANDROID, with no default and no validation, so an empty value is not rejected
	/// here.
	/// </summary>
	internal sealed class SMARTDEVICEidAndroid_COMPILER_FLAGSResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Shown with ANDROID and true by default.
	/// </summary>
	internal sealed class SMARTDEVICEAndroidCopyAPKToCloudResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion


	}

	/// <summary>
	/// Only the ANDROID visibility rule applies; no default or validity check.
	/// </summary>
	internal sealed class SMARTDEVICEKEYSTORE_FILEResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Only the ANDROID visibility rule applies.
	/// </summary>
	internal sealed class SMARTDEVICEidKeyAliasResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

	}

	/// <summary>
	/// Only the ANDROID visibility rule applies; nothing checks the value.
	/// </summary>
	internal sealed class SMARTDEVICEKEYSTORE_PASSWORDResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Only the ANDROID visibility rule applies.
	/// </summary>
	internal sealed class SMARTDEVICEKEY_PASSWORDResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Four-entry single-choice list shown with ANDROID, defaulting to MAPS_GOOGLE_V2, the second
	/// entry.
	/// </summary>
	internal sealed class SMARTDEVICEidAndroidMapsApiResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
        private static ValuesItem[] m_values = {
			new ValuesItem(@"MAPS_GOOGLE_V1", @"Google Maps API v1 (Deprecated)"),
			new ValuesItem(@"MAPS_GOOGLE_V2", @"Google Maps API v2"),
			new ValuesItem(@"MAPS_BAIDU", @"Baidu Maps API"),
			new ValuesItem(@"MAPS_GAODE", @"AutoNavi Maps API")
		};
		/// <summary>
		/// Only feeds GetDependencies. GetValues returns m_values unfiltered, so all four entries
		/// are offered whatever ANDROID holds.
		/// </summary>
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"MAPS_GOOGLE_V2";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Only the ANDROID visibility rule applies.
	/// </summary>
	internal sealed class SMARTDEVICEidAndroidMapsApiKeyResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Only the ANDROID visibility rule applies.
	/// </summary>
	internal sealed class SMARTDEVICEidINAPPPUBLICKEYResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Only the ANDROID visibility rule applies.
	/// </summary>
	internal sealed class SMARTDEVICEINAPPBILLINGSEEDResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"ANDROID"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ANDROID", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// BlackBerry SDK directory: hidden while BLACKBERRY compares equal to false (its default), and
	/// rejects null or empty values.
	/// </summary>
	internal sealed class SMARTDEVICEBLACKBERRY_SDK_DIRResolver : SMARTDEVICEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"BLACKBERRY"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "BLACKBERRY", false) == 0)
                return false;

            return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            if (Compare(propertyBag, value, null) == 0)
                return false;

            if (Compare(propertyBag, value, "") == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Default 9700 is neither null nor empty, so it passes this resolver's own IsValid. Like the
	/// others in this group, the property is hidden while BLACKBERRY is false.
	/// </summary>
	internal sealed class SMARTDEVICEBBSimulatorResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"BLACKBERRY"};

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"9700";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "BLACKBERRY", false) == 0)
                return false;

            return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            if (Compare(propertyBag, value, null) == 0)
                return false;

            if (TypedCompare(propertyBag, value, "") == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Defaults to the empty string, and because it has no IsValid, nothing here rejects that empty
	/// default, unlike the SDK directory above.
	/// </summary>
	internal sealed class SMARTDEVICESimulatorDirectoryResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"BLACKBERRY"};

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "BLACKBERRY", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Only the BLACKBERRY visibility rule applies.
	/// </summary>
	internal sealed class SMARTDEVICEBlackBerryKeyPasswordResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"BLACKBERRY"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "BLACKBERRY", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Only the BLACKBERRY visibility rule applies.
	/// </summary>
	internal sealed class SMARTDEVICEBlackBerryBSIBConnectionStringResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"BLACKBERRY"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "BLACKBERRY", false) == 0)
                return false;

            return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Two-entry list whose names and texts are identical; the default 5.0.0 matches the first
	/// entry.
	/// </summary>
	internal sealed class SMARTDEVICEBlackBerryOSVersionResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {
			new ValuesItem(@"5.0.0", @"5.0.0"),
			new ValuesItem(@"4.6.1", @"4.6.1")
		};
		private static string[] m_dependencies = { "BLACKBERRY" };

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"5.0.0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "BLACKBERRY", false) == 0)
                return false;

            return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Chooses how iOS builds are executed, and the chosen name decides which of the two resolvers
	/// below applies. Under the default KBN, EXEC_DEVICE applies and EXEC_IOS_SIM does not.
	/// </summary>
	internal sealed class SMARTDEVICEEXEC_TYPEResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {
			new ValuesItem(@"SimMac", @"Simulator (Mac)"),
			new ValuesItem(@"ConnMac", @"iOS Device (Mac)"),
			new ValuesItem(@"KBN", @"Knowledge Base Navigator (Device)")
		};
		/// <summary>
		/// Only IOS is listed because IsVisible is the only method here that reads another
		/// property.
		/// </summary>
		private static string[] m_dependencies = { "IOS" };

		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"KBN";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "IOS", false) == 0)
                return false;

            return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Shown while IOS is not false, and applicable only when EXEC_TYPE compares equal to SimMac;
	/// with KBN or ConnMac it does not apply.
	/// </summary>
	internal sealed class SMARTDEVICEEXEC_IOS_SIMResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Lists both properties its methods read: IOS for visibility and EXEC_TYPE for
		/// applicability.
		/// </summary>
		private static string[] m_dependencies = { "IOS", "EXEC_TYPE"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "IOS", false) == 0)
                return false;

            return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "EXEC_TYPE", "SimMac") == 0)
                return true;

            return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}

	/// <summary>
	/// Counterpart that applies for KBN. Trace: EXEC_TYPE = ConnMac compares equal to neither
	/// SimMac nor KBN, so both this resolver and EXEC_IOS_SIM report themselves inapplicable.
	/// </summary>
	internal sealed class SMARTDEVICEEXEC_DEVICEResolver : SMARTDEVICEResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = {"IOS", "EXEC_TYPE"};

		#region IResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "IOS", false) == 0)
                return false;

            return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "EXEC_TYPE", "KBN") == 0)
                return true;

            return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}
}
