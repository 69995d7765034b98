/*
 * Upgrades stored pattern settings that were saved by older versions. The steps live in two
 * version-keyed tables: those in s_BeforeConversions edit the raw XML before it is read, and those
 * in s_AfterConversions adjust the loaded PatternSettings. For each table, every step whose
 * version is above the source version and not above the target runs in ascending version order,
 * and the method reports whether any step ran. Most XML steps derive from PlatformsConversion,
 * which finds /Config/Platforms and provides helpers to look up, add, rename and remove Platform
 * children by their Name attribute. Later steps rely on names and attributes left by earlier ones,
 * so their order matters.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	internal class SettingsVersionAdapter : PatternSettingsVersionAdapter
	{
		private interface IConversion
		{
			void Run(PatternBaseData settings, XmlDocument document);
		}

		/// <summary>
		/// SortedList orders keys by Version comparison, so iteration follows the version sequence;
		/// Version(0, 7) sorts before Version(0, 7, 1) because an unset build part compares lower.
		/// </summary>
		private static readonly SortedList<Version, IConversion> s_BeforeConversions = new SortedList<Version, IConversion>
		{
			{ new Version(0, 7), new AddDefaultPlatforms() },
			{ new Version(0, 7, 1), new AddMoreDefaultPlatforms() },
			{ new Version(0, 8, 1), new RemoveGeneralPlatform() },
			{ new Version(0, 8, 2), new AddAnyPlatform() },
			{ new Version(0, 8, 3), new AddAnySizes() },
			{ new Version(0, 9, 0), new AddWin8Platform() },
			{ new Version(0, 10, 0), new AddPredefinedFlag() },
			{ new Version(0, 10, 1), new RenamedWin8Snapped() },
			{ new Version(0, 10, 2), new AddiOS7Platform() },
			{ new Version(0, 11, 1), new RenameWinPhoneOS() },
			{ new Version(10, 3, 1), new SizeConversion() },
			{ new Version(10, 3, 2), new SizeConversion2() },
			{ new Version(10, 3, 5), new AddIPhoneSizes() },
			{ new Version(10, 3, 6), new AddSizesBack() },
			{ new Version(10, 3, 7), new ChangeInchForQuotes() },
			{ new Version(10, 3, 8), new AddWindowsPhonePlatform() },
			{ new Version(10, 3, 9), new RenameiOS7() },
		};

		/// <summary>
		/// These steps act on the loaded settings rather than on the XML, under the same version
		/// window rule.
		/// </summary>
		private static readonly SortedList<Version, Action<PatternSettings>> s_AfterConversions = new SortedList<Version, Action<PatternSettings>>
		{
			{ new Version(0, 8, 5), RestoreStandardActions }
		};

		protected override bool ConvertBeforeRead(PatternBaseData settings, XmlDocument document, Version fromVersion, Version toVersion)
		{
			var result = false;
			foreach (var pair in s_BeforeConversions)
			{
				// A step runs only when its version lies in the range (fromVersion, toVersion];
				// upgrading from 0.8.2 to 10.3.1 skips AddAnyPlatform at 0.8.2 and runs
				// AddAnySizes through SizeConversion.
				if (fromVersion < pair.Key)
				{
					if (toVersion >= pair.Key)
					{
						pair.Value.Run(settings, document);
						result = true;
					}
				}
			}
			return result;
		}

		protected override bool ConvertAfterRead(PatternSettings settings, XmlDocument document, Version fromVersion, Version toVersion)
		{
			var result = false;
			foreach (var pair in s_AfterConversions)
			{
				if (fromVersion < pair.Key)
				{
					if (toVersion >= pair.Key)
					{
						pair.Value(settings);
						result = true;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Subclasses implement Run(XmlElement); the whole step is skipped when the document has no
		/// /Config/Platforms element.
		/// </summary>
		private abstract class PlatformsConversion : IConversion
		{
			/// <summary>
			/// Name of the size attribute; the other constants are its values, and "All" is also
			/// used as the OS value that means any OS.
			/// </summary>
			public const string PLATFORM_SIZE = "Size";
			protected const string PLATFORM_SIZE_ALL = "All";
			protected const string PLATFORM_SIZE_SMALL = "Small";
			protected const string PLATFORM_SIZE_MEDIUM = "Medium";
			protected const string PLATFORM_SIZE_LARGE = "Large";

			protected abstract void Run(XmlElement platforms);

			#region IConversion implementation
			public virtual void Run(PatternBaseData settings, XmlDocument document)
			{
				var platforms = document.SelectSingleNode(string.Format("/Config/{0}", "Platforms")) as XmlElement;
				if (platforms != null)
					Run(platforms);
			}
			#endregion

			protected XmlElement GetPlatform(XmlElement platforms, string name)
			{
				// Matches a direct Platform child by its exact Name and returns null when there is
				// none.
				return platforms.SelectSingleNode(string.Format("{0}[@{1}='{2}']", "Platform", "Name", name)) as XmlElement;
			}

			protected XmlElement AddPlatform(XmlElement platforms, string name, string os)
			{
				return AddPlatform(platforms, name, os, null, null);
			}

			protected XmlElement AddPlatform(XmlElement platforms, string name, string os, string size)
			{
				return AddPlatform(platforms, name, os, size, null);
			}

			protected XmlElement AddPlatform(XmlElement platforms, string name, string os, string size, string version)
			{
				// Existing platforms are never overwritten; a null return means the name is taken,
				// and SizeConversion and AddIPhoneSizes rely on this to decorate only newly added
				// elements.
				if (GetPlatform(platforms, name) != null)
					return null;

				XmlElement newElement = platforms.OwnerDocument.CreateElement("Platform");
				platforms.AppendChild(newElement);

				newElement.SetAttribute("Name", name);
				if (os != null)
					newElement.SetAttribute("OS", os);
				if (size != null)
					newElement.SetAttribute(PLATFORM_SIZE, size);
				if (version != null)
					newElement.SetAttribute("Version", version);

				// Every platform added through these helpers is marked predefined.
				newElement.SetAttribute("Predefined", "true");

				return newElement;
			}

			protected XmlElement RenamePlatform(XmlElement platforms, string oldName, string newName)
			{
				// Returns null without changes when the new name already exists, and also when the
				// old name is absent.
				if (GetPlatform(platforms, newName) != null)
					return null;

				XmlElement element = GetPlatform(platforms, oldName);
				if (element != null)
					element.SetAttribute("Name", newName);
				return element;
			}

			protected void RemovePlatform(XmlElement platforms, string name)
			{
				XmlElement element = GetPlatform(platforms, name);
				if (element != null)
					platforms.RemoveChild(element);
			}
		}

		private class AddDefaultPlatforms : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				AddPlatform(platforms, "General", null, null);
				AddPlatform(platforms, "Android Phone", "Android", PLATFORM_SIZE_SMALL);
				AddPlatform(platforms, "Android Tablet", "Android", PLATFORM_SIZE_MEDIUM);
				AddPlatform(platforms, "Windows 8 Tablet", "Win8", PLATFORM_SIZE_LARGE);
				AddPlatform(platforms, "Blackberry", "Blackberry", PLATFORM_SIZE_SMALL);
				AddPlatform(platforms, "iPad", "iOS", PLATFORM_SIZE_LARGE);
				AddPlatform(platforms, "iPhone", "iOS", PLATFORM_SIZE_SMALL);
			}
		}

		private class AddMoreDefaultPlatforms : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				AddPlatform(platforms, "iOS", "iOS", null);
				AddPlatform(platforms, "Android", "Android", null);
			}
		}

		private class RemoveGeneralPlatform : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				// Removing any existing "Any Platform" first keeps RenamePlatform from refusing to
				// rename "General"; the renamed element then loses OS and size so that it covers
				// every device.
				RemovePlatform(platforms, "Any Platform");

				XmlElement element = RenamePlatform(platforms, "General", "Any Platform");
				if (element != null)
				{
					element.RemoveAttribute("OS");
					element.RemoveAttribute(PLATFORM_SIZE);
				}

				RenamePlatform(platforms, "iOS", "Any iOS");
				RenamePlatform(platforms, "Android", "Any Android");
			}
		}

		private class AddAnyPlatform : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				// Recreates "Any Platform" for documents that had no "General" to rename in the
				// previous step; an existing one is left alone.
				AddPlatform(platforms, "Any Platform", null, null);
			}
		}

		private class AddAnySizes : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				AddPlatform(platforms, "Any Phone", null, PLATFORM_SIZE_SMALL);

				AddPlatform(platforms, "Any Tablet 7\"", null, PLATFORM_SIZE_MEDIUM);
				AddPlatform(platforms, "Any Tablet 10\"", null, PLATFORM_SIZE_LARGE);

				RenamePlatform(platforms, "Android Tablet", "Android Tablet 7\"");
				AddPlatform(platforms, "Android Tablet 10\"", "Android", PLATFORM_SIZE_LARGE);

				RenamePlatform(platforms, "Blackberry", "Blackberry Phone");
			}
		}

		private class AddWin8Platform : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				AddPlatform(platforms, "Any Windows 8", "Win8", PLATFORM_SIZE_ALL);
				// Documents that went through AddDefaultPlatforms already have this entry, and
				// AddPlatform then leaves it unchanged.
				AddPlatform(platforms, "Windows 8 Tablet", "Win8", PLATFORM_SIZE_LARGE);
			}
		}

		private class AddPredefinedFlag : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				// All of them become predefined.
				SetPredefined(platforms, "Any Platform", null, null);
				SetPredefined(platforms, "Any Phone", null, PLATFORM_SIZE_SMALL);
				SetPredefined(platforms, "Any Tablet 7\"", null, PLATFORM_SIZE_MEDIUM);
				SetPredefined(platforms, "Any Tablet 10\"", null, PLATFORM_SIZE_LARGE);
				SetPredefined(platforms, "Any Android", "Android", null);
				SetPredefined(platforms, "Android Phone", "Android", PLATFORM_SIZE_SMALL);
				SetPredefined(platforms, "Android Tablet 7\"", "Android", PLATFORM_SIZE_MEDIUM);
				SetPredefined(platforms, "Android Tablet 10\"", "Android", PLATFORM_SIZE_LARGE);
				SetPredefined(platforms, "Blackberry Phone", "Blackberry", PLATFORM_SIZE_SMALL);
				SetPredefined(platforms, "Any iOS", "iOS", null);
				SetPredefined(platforms, "iPad", "iOS", PLATFORM_SIZE_LARGE);
				SetPredefined(platforms, "iPhone", "iOS", PLATFORM_SIZE_SMALL);
				SetPredefined(platforms, "Any Windows 8", "Win8", null);
				SetPredefined(platforms, "Windows 8 Tablet", "Win8", PLATFORM_SIZE_LARGE);
			}

			/// <summary>
			/// Unlike AddPlatform, this updates platforms that already exist: a given OS or size
			/// always overwrites, a null one only fills in "All" when the attribute is absent, and
			/// the predefined flag is set in every case.
			/// </summary>
			private void SetPredefined(XmlElement platforms, string name, string os, string size)
			{
				XmlElement element = platforms.SelectSingleNode(string.Format("{0}[@{1}='{2}']", "Platform", "Name", name)) as XmlElement;
				if (element == null)
				{
					element = platforms.OwnerDocument.CreateElement("Platform");
					element.SetAttribute("Name", name);
					platforms.AppendChild(element);
				}

				if (os == null)
				{
					// must have any OS.
					if (!element.HasAttribute("OS"))
						element.SetAttribute("OS", PLATFORM_SIZE_ALL);
				}
				else
				{
					element.SetAttribute("OS", os);
				}

				if (size == null)
				{
					// must have any size.
					if (!element.HasAttribute(PLATFORM_SIZE))
						element.SetAttribute(PLATFORM_SIZE, PLATFORM_SIZE_ALL);
				}
				else
				{
					element.SetAttribute(PLATFORM_SIZE, size);
				}

				element.SetAttribute("Predefined", "true");
			}
		}

		private class RenamedWin8Snapped : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				XmlElement element = platforms.SelectSingleNode(string.Format("{0}[@{1}='Windows 8 Phone']", "Platform", "Name")) as XmlElement;
				if (element != null)
					element.SetAttribute("Name", "Windows 8 Snapped");
			}
		}

		private class AddiOS7Platform : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				AddPlatform(platforms, "Any iOS7", "iOS", PLATFORM_SIZE_ALL, "7.0");
				AddPlatform(platforms, "iPad iOS7", "iOS", PLATFORM_SIZE_LARGE, "7.0");
				AddPlatform(platforms, "iPhone iOS7", "iOS", PLATFORM_SIZE_SMALL, "7.0");
			}
		}

		private class AddWindowsPhonePlatform : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				// Uses the WinPhone OS value, the same value RenameWinPhoneOS gives to former WP8
				// platforms.
				AddPlatform(platforms, "Windows Phone", "WinPhone", PLATFORM_SIZE_SMALL);
			}
		}

		private class RenameWinPhoneOS : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				// Every platform whose OS is WP8 is changed.
				foreach (XmlNode node in platforms.ChildNodes)
				{
					// The as-cast and the name check skip comments, text and non-Platform elements
					// among the children.
					XmlElement element = node as XmlElement;
					if (element != null && element.Name == "Platform" && element.GetAttribute("OS") == "WP8")
						element.SetAttribute("OS", "WinPhone");
				}
			}
		}

		private class SizeConversion : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				string os;
				string size;
				string version;

				foreach (XmlElement platform in platforms.ChildNodes)
				{
					os = platform.GetAttribute("OS");
					size = platform.GetAttribute(PLATFORM_SIZE);

					// Platforms whose OS is "All", empty or Android get a BoundsName from their
					// size category; Large also gets a shortest side of at least 720.
					if (os == PLATFORM_SIZE_ALL || string.IsNullOrEmpty(os) || os == "Android")
					{
						if (size == PLATFORM_SIZE_SMALL)
						{
							platform.SetAttribute("BoundsName", "Phone");
						}
						else if (size == PLATFORM_SIZE_MEDIUM)
						{
							platform.SetAttribute("BoundsName", "Tablet 7");
						}
						else if (size == PLATFORM_SIZE_LARGE)
						{
							platform.SetAttribute("MinimumShortestBound", "720");
							platform.SetAttribute("BoundsName", "Tablet 10");
						}
					}
					else if (os == "iOS")
					{
						version = platform.GetAttribute("Version");
						// iOS 7.0 and other iOS versions get the same bounds: at least 768 on the
						// shortest side for large, at most 320 for small.
						if (version != "7.0")
						{
							if (size == PLATFORM_SIZE_LARGE)
							{
								platform.SetAttribute("MinimumShortestBound", "768");
								platform.SetAttribute("BoundsName", "iPad");
							}
							else if (size == PLATFORM_SIZE_SMALL)
							{
								platform.SetAttribute("MaximumShortestBound", "320");
								platform.SetAttribute("BoundsName", "iPhone");
							}
						}
						else // version 7.0
						{
							if (size == PLATFORM_SIZE_LARGE)
							{
								platform.SetAttribute("MinimumShortestBound", "768");
								platform.SetAttribute("BoundsName", "iPad");
							}
							else if (size == PLATFORM_SIZE_SMALL)
							{
								platform.SetAttribute("MaximumShortestBound", "320");
								platform.SetAttribute("BoundsName", "iPhone");
							}
						}
					}
				}

				{
					// Bounds are set only when AddPlatform created the element, so an existing
					// "iPhone 4inch" keeps its attributes.
					XmlElement element = AddPlatform(platforms, "iPhone 4inch", "iOS", PLATFORM_SIZE_SMALL);
					if (element != null)
					{
						element.SetAttribute("MaximumShortestBound", "320");
						element.SetAttribute("MinimumLongestBound", "568");
						element.SetAttribute("BoundsName", "iPhone 4inch");
					}

					element = AddPlatform(platforms, "iPhone 4inch iOS7", "iOS", PLATFORM_SIZE_SMALL, "7.0");
					if (element != null)
					{
						element.SetAttribute("MaximumShortestBound", "320");
						element.SetAttribute("MinimumLongestBound", "568");
						element.SetAttribute("BoundsName", "iPhone 4inch");
					}
				}
			}
		}

		private class SizeConversion2 : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				string os;
				string size;

				foreach (XmlElement platform in platforms.ChildNodes)
				{
					os = platform.GetAttribute("OS");
					size = platform.GetAttribute(PLATFORM_SIZE);

					// Combined with the 720 minimum from SizeConversion, this splits generic and
					// Android shortest sides into adjacent bands: up to 599 for phones, 600 to 719
					// for 7-inch tablets, and 720 or more for 10-inch tablets.
					if (os == PLATFORM_SIZE_ALL || string.IsNullOrEmpty(os) || os == "Android")
					{
						if (size == PLATFORM_SIZE_SMALL)
						{
							platform.RemoveAttribute("MinimumShortestBound");
							platform.SetAttribute("MaximumShortestBound", "599");
						}
						else if (size == PLATFORM_SIZE_MEDIUM)
						{
							platform.SetAttribute("MinimumShortestBound", "600");
							platform.SetAttribute("MaximumShortestBound", "719");
						}
					}
				}
			}
		}

		private class RemoveWindowsPhonePlatform : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				RemovePlatform(platforms, "Windows Phone");
			}
		}

		private class AddIPhoneSizes : PlatformsConversion
		{
			private const string iOS = "iOS";

			/// <summary>
			/// Pins the shortest side, and the longest side when given, to one value by setting
			/// minimum and maximum equal. A null name keeps the existing BoundsName, and a null
			/// platform does nothing, which covers AddPlatform returning null for a taken name.
			/// </summary>
			private void SetBounds(XmlElement platform, string name, string shortBound, string longBound)
			{
				if (platform != null)
				{
					if (name != null)
						platform.SetAttribute("BoundsName", name);
					platform.SetAttribute("MinimumShortestBound", shortBound);
					platform.SetAttribute("MaximumShortestBound", shortBound);
					if (longBound != null)
					{
						platform.SetAttribute("MinimumLongestBound", longBound);
						platform.SetAttribute("MaximumLongestBound", longBound);
					}
				}
			}

			/// <summary>
			/// Caps the shortest side of the older iPhone entries at 767, just below the iPad
			/// minimum of 768.
			/// </summary>
			private void SetMaxBound767(XmlElement platforms, string name)
			{
				XmlElement platform = GetPlatform(platforms, name);
				if (platform != null)
				{
					platform.SetAttribute("MaximumShortestBound", "767");
				}
			}

			protected override void Run(XmlElement platforms)
			{
				// PATTERN: Remove all size attribute;
				foreach (XmlElement platform in platforms.ChildNodes)
				{
					// Size is removed from every platform; AddSizesBack later rebuilds it from
					// BoundsName.
					platform.RemoveAttribute(PLATFORM_SIZE);
				}

				SetMaxBound767(platforms, "iPhone");
				SetMaxBound767(platforms, "iPhone iOS7");

				// PATTERN: Fix up the 4 inch screens.
				SetBounds(GetPlatform(platforms, "iPhone 4inch"), null, "320", "568");
				SetBounds(GetPlatform(platforms, "iPhone 4inch iOS7"), null, "320", "568");

				// PATTERN: Add 3.5 inch screens.
				SetBounds(AddPlatform(platforms, "iPhone 3.5inch", iOS), "iPhone 3.5inch", "320", "480");
				SetBounds(AddPlatform(platforms, "iPhone 3.5inch iOS7", iOS, null, "7.0"), "iPhone 3.5inch", "320", "480");

				// PATTERN: Add iPhone 6 screens.
				SetBounds(AddPlatform(platforms, "iPhone 4.7inch", iOS, null, "8.0"), "iPhone 4.7inch", "375", null);
				SetBounds(AddPlatform(platforms, "iPhone 5.5inch", iOS, null, "8.0"), "iPhone 5.5inch", "414", null);
			}
		}

		private class AddSizesBack : PlatformsConversion
		{
			/// <summary>
			/// Sets the size on each platform whose BoundsName starts with the prefix; "Phone" does
			/// not match "iPhone ..." because it is not at the start. Platforms without a
			/// BoundsName get no size.
			/// </summary>
			private void SetSize(XmlElement platforms, string boundsNamePrefix, string size)
			{
				string boundsName;
				foreach (XmlElement platform in platforms.ChildNodes)
				{
					boundsName = platform.GetAttribute("BoundsName");
					if (!string.IsNullOrEmpty(boundsName) && boundsName.StartsWith(boundsNamePrefix))
						platform.SetAttribute(PLATFORM_SIZE, size);
				}
			}

			/// <summary>
			/// A name that matches several prefixes ends up with the size from the last matching
			/// call.
			/// </summary>
			protected override void Run(XmlElement platforms)
			{
				SetSize(platforms, "Phone", PLATFORM_SIZE_SMALL);
				SetSize(platforms, "Tablet 7", PLATFORM_SIZE_MEDIUM);
				SetSize(platforms, "Tablet 10", PLATFORM_SIZE_LARGE);
				SetSize(platforms, "iPad", PLATFORM_SIZE_LARGE);
				SetSize(platforms, "iPhone", PLATFORM_SIZE_SMALL);
			}
		}

		private class ChangeInchForQuotes : PlatformsConversion
		{
			private void Change(XmlElement platform, string propertyName)
			{
				string oldValue = platform.GetAttribute(propertyName);
				// GetAttribute returns an empty string for an absent attribute, so nothing changes
				// and the attribute is not created; "iPhone 4inch" becomes iPhone 4" with a double
				// quote.
				string newValue = oldValue.Replace("inch", "\"");
				if (oldValue != newValue)
				{
					platform.SetAttribute(propertyName, newValue);
				}
			}

			protected override void Run(XmlElement platforms)
			{
				foreach (XmlElement platform in platforms.ChildNodes)
				{
					Change(platform, "Name");
					Change(platform, "BoundsName");
				}
			}
		}

		private class RenameiOS7 : PlatformsConversion
		{
			protected override void Run(XmlElement platforms)
			{
				// Runs after ChangeInchForQuotes (10.3.9 follows 10.3.7), so the 3.5 and 4 inch
				// names are looked up in their quoted form.
				RenamePlatform(platforms, "Any iOS7", "Any iOS 7 or higher");
				RenamePlatform(platforms, "iPad iOS7", "iPad iOS 7 or higher");
				RenamePlatform(platforms, "iPhone iOS7", "iPhone iOS 7 or higher");
				RenamePlatform(platforms, "iPhone 3.5\" iOS7", "iPhone 3.5\" iOS 7 or higher");
				RenamePlatform(platforms, "iPhone 4\" iOS7", "iPhone 4\" iOS 7 or higher");
			}
		}

		private static void RestoreStandardActions(PatternSettings settings)
		{
			// Insert, Update and Delete are named through StandardAction constants, while Search
			// is passed as a literal name.
			RestoreAction(settings, StandardAction.Insert, "GXM_insert");
			RestoreAction(settings, StandardAction.Update, "GXM_update");
			RestoreAction(settings, StandardAction.Delete, "GX_BtnDelete");
			RestoreAction(settings, "Search", "GX_BtnSearch");
		}

		private static void RestoreAction(PatternSettings settings, string name, string caption)
		{
			// Finds the action element by name under /Config/StandardActions and skips it if
			// absent; only an empty caption is filled, so a caption that is already set stays as
			// it is.
			var instance = settings.PatternPart.SelectSingleElement("/Config/StandardActions/" + name);
			if (instance != null)
			{
				if (string.IsNullOrEmpty(instance.Attributes.GetPropertyValue<string>("Caption")))
				{
					instance.Attributes.SetPropertyValue("Caption", caption);
				}
			}
		}
	}
}
