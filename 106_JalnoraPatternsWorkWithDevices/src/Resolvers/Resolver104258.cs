/*
 * Defines sealed property resolvers for mobile-app settings. For a given property bag, each
 * resolver answers some of these questions: whether its property is shown, what default it takes,
 * whether a value is acceptable, and which choices exist. Every visibility check hides the
 * property when the bag's IsMain compares equal to false. Some image resolvers also read
 * iosDevices: some hide when it is idiPad, others when it is idiPhone. GetDependencies reports the
 * property names each resolver's checks read, so every list must name exactly the properties
 * passed to TypedCompare in that class. Resolvers that only return null dependencies add no checks
 * of their own.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.PropertyEditors;
using Jalnora.Core;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Objects.SD;
using Jalnora.Common.Framework.References;
using Jalnora.Common.Framework.Selection;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SD;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	#region PATTERNBlackBerryAppWelcomeImageResolver
	/// <summary>
	/// Shows its property only when IsMain does not compare equal to false. No other property of
	/// the bag is consulted.
	/// </summary>
	internal sealed class PATTERNBlackBerryAppWelcomeImageResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A zero result from TypedCompare means IsMain matches false, so the property is
			// hidden. Any other result, such as IsMain being true, falls through and leaves it
			// visible.
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		/// <summary>
		/// Returns the shared static array, so every caller receives the same instance listing
		/// IsMain, the only property IsVisible reads.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		/// <summary>
		/// Static field initializers run before any member of the class is used, so declaring this
		/// after the methods still gives GetDependencies a filled array.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion
	

	#region PATTERNidiosAPPVersionCodeResolver
	/// <summary>
	/// Combines a fixed default, a null-or-empty rejection and the IsMain visibility rule for a
	/// version-code setting.
	/// </summary>
	internal sealed class PATTERNidiosAPPVersionCodeResolver : ResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		/// <summary>
		/// Ignores the bag and always supplies the string "1.0". Returning true reports that a
		/// default was produced through the out parameter.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1.0";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden when IsMain matches false. Validation in IsValid is independent of this, so a
			// hidden property still has its value checked by whoever calls IsValid.
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The untyped comparison against null runs first, so a null value is rejected before
			// the typed comparison with the empty string is reached.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			// Rejects the empty string as well. Any other value, for example "2.1", passes both
			// checks and returns true.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		/// <summary>
		/// Only IsMain is listed because IsValid reads the value argument itself, not another
		/// property of the bag.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNidiosAPPVersionNameResolver
	/// <summary>
	/// Applies the same default, visibility and validity rules as the version-code resolver above.
	/// The two classes share no code, so a change meant for both must be made in each.
	/// </summary>
	internal sealed class PATTERNidiosAPPVersionNameResolver : ResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Supplies "1.0" for every bag, the same default the version-code resolver gives.
			value = "1.0";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The same two-step rejection as the version-code resolver: a null value returns false
			// here, and only a non-null value goes on to the empty-string test.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			// An empty string is rejected. A value such as "1.0.1" reaches the final return and is
			// accepted.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNiOSVersionUriResolver
	/// <summary>
	/// Visibility-only resolver: shown when IsMain is not false, with no default or validation.
	/// </summary>
	internal sealed class PATTERNiOSVersionUriResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNiOSBundleIdentifierResolver
	/// <summary>
	/// Validates and controls visibility but implements no default interface, so any starting value
	/// comes from elsewhere.
	/// </summary>
	internal sealed class PATTERNiOSBundleIdentifierResolver : ResolverBase, IValidResolver, IVisibleResolver
	{

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Rejects null and then empty values with the same comparisons the version resolvers use.
		/// For example, null returns false, "" returns false, and any non-empty identifier returns
		/// true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		/// <summary>
		/// Lists IsMain for IsVisible. IsValid reads only its value argument, so it adds nothing to
		/// this list.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNiOSDevelopmentTeamResolver
    /// <summary>
    /// Returns null from GetDependencies and implements no visibility, default, validity or values
    /// interface here, so this property is not tied to IsMain.
    /// </summary>
    internal sealed class PATTERNiOSDevelopmentTeamResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiosDevicesResolver
	/// <summary>
	/// Offers a fixed list of three device targets, defaults to the universal one and hides when
	/// IsMain is false. The ids in m_values are the strings the image resolvers compare iosDevices
	/// against.
	/// </summary>
	internal sealed class PATTERNiosDevicesResolver : ResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Each ValuesItem pairs an id with a display name. GetValues, GetValueFromName and
		/// GetNameFromValue all read this one array, so the choices and both lookups stay
		/// consistent.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("idiPad", "iPad"), new ValuesItem("idiPhone", "iPhone"), new ValuesItem("idUniversal", "Universal") };

		#region IValuesResolver Members
		/// <summary>
		/// Returns the same static array whatever the bag holds, so every bag sees the same three
		/// choices in the same order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Delegates the name-to-value lookup to the base helper over m_values.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			// Delegates the reverse lookup, from a stored id back to its name, to the base helper
			// over the same array.
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returns false, so a single id is held rather than a combination. The image resolvers
		/// compare iosDevices against one id at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion
		/// <summary>
		/// Only IsMain is listed because neither IsVisible nor GetDefaultValue reads any other
		/// property.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsMain" };
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to idUniversal, which matches neither idiPad nor idiPhone. With this
			// default, every device-dependent image resolver stays visible once IsMain is true.
			value = "idUniversal";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSAppIconResolver
	/// <summary>
	/// Shown when IsMain is not false. It does not read iosDevices, so the device choice has no
	/// effect on it.
	/// </summary>
	internal sealed class PATTERNiOSAppIconResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNiOSLaunchImageResolver
	/// <summary>
	/// Same IsMain-only visibility rule, with no device check.
	/// </summary>
	internal sealed class PATTERNiOSLaunchImageResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNiOSBackImageResolver
	/// <summary>
	/// Same IsMain-only visibility rule, with no device check.
	/// </summary>
	internal sealed class PATTERNiOSBackImageResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion
	
	#region PATTERNAppIconResolver
	/// <summary>
	/// Hidden when IsMain is false or when iosDevices is idiPad. For example, IsMain true with
	/// idUniversal is visible, IsMain true with idiPad is hidden, and IsMain false is hidden
	/// whatever the device.
	/// </summary>
	internal sealed class PATTERNAppIconResolver : ResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Lists both properties IsVisible reads. Dropping iosDevices here would leave the device
		/// check out of the reported dependencies.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsMain", "iosDevices" };
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			// The device check is reached only after IsMain has passed. Both checks return false
			// on a match, so swapping them would not change the result.
			if (TypedCompare(propertyBag, "iosDevices", "idiPad") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppIcon_IPhone4Resolver
	/// <summary>
	/// Same rule as the general app icon: hidden when IsMain is false or the device target is
	/// idiPad.
	/// </summary>
	internal sealed class PATTERNAppIcon_IPhone4Resolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain", "iosDevices" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			// Matching idiPad hides this icon. Both idiPhone and idUniversal leave it visible.
			if (TypedCompare(propertyBag, "iosDevices", "idiPad") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	
	#region PATTERNAppIcon_IPadResolver
	/// <summary>
	/// Depends only on IsMain, so unlike the iPhone-style icons it stays visible for every device
	/// target, including idiPhone.
	/// </summary>
	internal sealed class PATTERNAppIcon_IPadResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The explicit this qualifier calls the same inherited TypedCompare the other
			// resolvers call unqualified.
			if (this.TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppIcon_IPad3Resolver
	/// <summary>
	/// IsMain-only visibility, independent of iosDevices.
	/// </summary>
	internal sealed class PATTERNAppIcon_IPad3Resolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppIcon_ITunesResolver
	/// <summary>
	/// IsMain-only visibility, independent of iosDevices.
	/// </summary>
	internal sealed class PATTERNAppIcon_ITunesResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppIcon_ITunes_2xResolver
	/// <summary>
	/// IsMain-only visibility, independent of iosDevices.
	/// </summary>
	internal sealed class PATTERNAppIcon_ITunes_2xResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	
	#region PATTERNAppIcon_SearchResultsResolver
	/// <summary>
	/// IsMain-only visibility, independent of iosDevices.
	/// </summary>
	internal sealed class PATTERNAppIcon_SearchResultsResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppIcon_SearchResults_2xResolver
	/// <summary>
	/// IsMain-only visibility, independent of iosDevices.
	/// </summary>
	internal sealed class PATTERNAppIcon_SearchResults_2xResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppIcon_SettingsResolver
	/// <summary>
	/// IsMain-only visibility. The field sits inside the IVisibleResolver region, but regions do
	/// not affect compilation, so it is an ordinary static field.
	/// </summary>
	internal sealed class PATTERNAppIcon_SettingsResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		private static string[] m_dependencies = new string[] { "IsMain" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	
	#region PATTERNAppIcon_Settings_2xResolver
	/// <summary>
	/// IsMain-only visibility, independent of iosDevices.
	/// </summary>
	internal sealed class PATTERNAppIcon_Settings_2xResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppWelcomeImageResolver
	/// <summary>
	/// Hidden when IsMain is false or the device target is idiPad, like the iPhone-style icons.
	/// </summary>
	internal sealed class PATTERNAppWelcomeImageResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain", "iosDevices" };
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			// With iosDevices at its default idUniversal, this comparison is non-zero and the
			// image stays visible.
			if (TypedCompare(propertyBag, "iosDevices", "idiPad") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppWelcomeImageIphone4Resolver
	/// <summary>
	/// Same rule: IsMain must not be false and the device target must not be idiPad.
	/// </summary>
	internal sealed class PATTERNAppWelcomeImageIphone4Resolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain", "iosDevices" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "iosDevices", "idiPad") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppWelcomeImageIphone5Resolver
	/// <summary>
	/// Same rule: IsMain must not be false and the device target must not be idiPad.
	/// </summary>
	internal sealed class PATTERNAppWelcomeImageIphone5Resolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain", "iosDevices" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "iosDevices", "idiPad") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppWelcomeImage_IPad_LandscapeResolver
	/// <summary>
	/// The mirror of the welcome images above: hidden when IsMain is false or when the device
	/// target is idiPhone.
	/// </summary>
	internal sealed class PATTERNAppWelcomeImage_IPad_LandscapeResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain","iosDevices" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			// Matching idiPhone hides it. For example, idiPad and idUniversal both reach the final
			// return and show it.
			if (TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppWelcomeImage_IPad3_LandscapeResolver
	/// <summary>
	/// Same rule: hidden for IsMain false or the idiPhone device target.
	/// </summary>
	internal sealed class PATTERNAppWelcomeImage_IPad3_LandscapeResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain","iosDevices" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppWelcomeImage_IPad_PortraitResolver
	/// <summary>
	/// Same rule: hidden for IsMain false or the idiPhone device target.
	/// </summary>
	internal sealed class PATTERNAppWelcomeImage_IPad_PortraitResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain","iosDevices" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppWelcomeImage_IPad3_PortraitResolver
	/// <summary>
	/// Same rule: hidden for IsMain false or the idiPhone device target.
	/// </summary>
	internal sealed class PATTERNAppWelcomeImage_IPad3_PortraitResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain","iosDevices" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppBackgroundImageResolver
	/// <summary>
	/// Hidden when the device target is idiPhone or IsMain is false. The device is checked first,
	/// but both checks return false on a match, so the order does not change the outcome.
	/// </summary>
	internal sealed class PATTERNAppBackgroundImageResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		/// <summary>
		/// Lists iosDevices before IsMain, matching the order IsVisible reads them. Both names must
		/// stay listed for the dependencies to cover both checks.
		/// </summary>
		private static string[] m_dependencies = new string[] { "iosDevices", "IsMain" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	
	#region PATTERNidBACKIMAGE_2xResolver
	/// <summary>
	/// Same device-then-IsMain rule as the background image: hidden for idiPhone or when IsMain is
	/// false.
	/// </summary>
	internal sealed class PATTERNidBACKIMAGE_2xResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "iosDevices", "IsMain" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNAppBackgroundImage_portraitResolver
	/// <summary>
	/// Same rule: hidden for idiPhone or when IsMain is false. With idUniversal and IsMain true it
	/// is shown.
	/// </summary>
	internal sealed class PATTERNAppBackgroundImage_portraitResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "iosDevices", "IsMain" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion
	
	#region PATTERNAppBackgroundImage_portrait_2xResolver
	/// <summary>
	/// Same rule, with an unqualified TypedCompare call for the device check.
	/// </summary>
	internal sealed class PATTERNAppBackgroundImage_portrait_2xResolver : ResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "iosDevices", "IsMain" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "iosDevices", "idiPhone") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSAppQueriesSchemesResolver
	/// <summary>
	/// IsMain-only visibility, with no device check and no validation.
	/// </summary>
	internal sealed class PATTERNiOSAppQueriesSchemesResolver : ResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNiOSAppleMusicUsageDescriptionResolver
	/// <summary>
	/// Returns null dependencies and adds no checks, so its property does not follow IsMain. The
	/// usage-description resolvers that follow are built the same way.
	/// </summary>
	internal sealed class PATTERNiOSAppleMusicUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSBluetoothPeripheralUsageDescriptionResolver
	/// <summary>
	/// Null dependencies and no checks, the same as the other usage-description resolvers.
	/// </summary>
	internal sealed class PATTERNiOSBluetoothPeripheralUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSCalendarsUsageDescriptionResolver
	internal sealed class PATTERNiOSCalendarsUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSCameraUsageDescriptionResolver
	internal sealed class PATTERNiOSCameraUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSContactsUsageDescriptionResolver
	internal sealed class PATTERNiOSContactsUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSHealthShareUsageDescriptionResolver
	internal sealed class PATTERNiOSHealthShareUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSHealthUpdateUsageDescriptionResolver
	internal sealed class PATTERNiOSHealthUpdateUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSHomeKitUsageDescriptionResolver
	internal sealed class PATTERNiOSHomeKitUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSLocationAlwaysUsageResolver
	/// <summary>
	/// Null dependencies and no checks.
	/// </summary>
	internal sealed class PATTERNiOSLocationAlwaysUsageResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSLocationWhenInUseUsageResolver
	internal sealed class PATTERNiOSLocationWhenInUseUsageResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSMicrophoneUsageDescriptionResolver
	internal sealed class PATTERNiOSMicrophoneUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSMotionUsageDescriptionResolver
	internal sealed class PATTERNiOSMotionUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSPhotoLibraryUsageDescriptionResolver
	internal sealed class PATTERNiOSPhotoLibraryUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSRemindersUsageDescriptionResolver
	internal sealed class PATTERNiOSRemindersUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSSiriUsageDescriptionResolver
	internal sealed class PATTERNiOSSiriUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNiOSSpeechRecognitionUsageDescriptionResolver
	internal sealed class PATTERNiOSSpeechRecognitionUsageDescriptionResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNATSAllowsArbitraryLoadsResolver
	/// <summary>
	/// Returns null dependencies and implements no visibility interface. Unlike the app images,
	/// this setting and the following ATS resolvers are not hidden by IsMain.
	/// </summary>
	internal sealed class PATTERNATSAllowsArbitraryLoadsResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNATSAllowsArbitraryLoadsInMediaResolver
	internal sealed class PATTERNATSAllowsArbitraryLoadsInMediaResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNATSAllowsArbitraryLoadsInWebContentResolver
	internal sealed class PATTERNATSAllowsArbitraryLoadsInWebContentResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNATSAllowsLocalNetworkingResolver
	internal sealed class PATTERNATSAllowsLocalNetworkingResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNATSExceptionDomainsResolver
	/// <summary>
	/// Null dependencies and no checks, the same as the other ATS resolvers.
	/// </summary>
	internal sealed class PATTERNATSExceptionDomainsResolver : ResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PATTERNidWindows8APPVersionCodeResolver
	/// <summary>
	/// Uses the same default, visibility and validity rules as the iOS version-code resolver,
	/// defined separately with no shared code.
	/// </summary>
	internal sealed class PATTERNidWindows8APPVersionCodeResolver : ResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Supplies "1.0" regardless of the bag and returns true to signal that a default was
			// produced.
			value = "1.0";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects null first and then the empty string. For example, "3.0" passes while "" and
			// null both return false.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

	#region PATTERNidWindows8DisplayNameResolver
	/// <summary>
	/// Validates and controls visibility but supplies no default, unlike the Windows version-code
	/// resolver.
	/// </summary>
	internal sealed class PATTERNidWindows8DisplayNameResolver : ResolverBase, IValidResolver, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A null value fails here before the typed empty-string comparison runs. Any non-empty
			// name passes both checks.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		/// <summary>
		/// Lists IsMain, the only bag property read. IsValid looks only at its value argument.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsMain" };
	}
	#endregion

}
