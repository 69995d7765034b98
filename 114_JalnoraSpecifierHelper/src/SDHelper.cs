/*
 * Resolves which themes apply to the mobile device platforms set up in the model's WorkWithDevices
 * pattern settings, and converts images to and from the nine-patch form that has a one-pixel
 * marker border. Platform elements come from GetWorkWithDevicesPlatforms and carry Name, OS, Size,
 * Version and ThemeReference attributes. Theme lookups fall back from a platform's own theme to
 * wildcard entries whose OS or Size is "All". Nothing is cached, so every call rereads the
 * settings from the model. The image methods read inset properties from the SingleImage, draw into
 * a new bitmap, save it and then set the file's last-write time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Search;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Expressions;
using Jalnora.Common.Expressions;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Collections;
using Jalnora.Common.Util;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Specifier.Helper
{
	public class SDHelper
	{		
		/// <summary>
		/// Yields the five names lazily, in lowercase; they are not the same strings as the OS
		/// values kept in settings, such as the mixed-case "iOS".
		/// </summary>
		public static IEnumerable<string> GetPlatforms()
		{
			yield return "android";
			yield return "ios";
			yield return "blackberry";
			yield return "win8";
			yield return "winphone";
		}

		/// <summary>
		/// Passes a null device size, so platforms of every size for the OS are considered.
		/// </summary>
		public static IList<KeyValuePair<string, Theme>> GetApplicableThemes(KBModel model, string os)
		{
			return GetApplicableThemes(model, os, null);
		}

		/// <summary>
		/// Returns (platform Name, Theme) pairs in the order they were found, and the list can hold
		/// several entries. Platforms matching OS and size come first, then wildcard fallbacks for
		/// sizes that lacked a theme.
		/// </summary>
		public static IList<KeyValuePair<string, Theme>> GetApplicableThemes(KBModel model, string os, string deviceSize)
		{
			List<KeyValuePair<string, Theme>> retList = new List<KeyValuePair<string, Theme>>();

			IEnumerable<PatternInstanceElement> platforms = GetWorkWithDevicesPlatforms(model);
			if (platforms != null)
			{
				// With no OS, every platform that has a theme reference contributes, and no
				// fallback search runs.
				if (string.IsNullOrEmpty(os))
				{
					foreach (PatternInstanceElement p in platforms)
					{
						AddTheme(model, retList, p);
					}
				}
				else
				{
					// OS is matched case-insensitively, and so is Size when deviceSize is given;
					// each platform's OS and Size attributes are dereferenced, so they must be
					// non-null strings.
					os = os.ToLower();
					HashSet<string> sizesWithoutTheme = new HashSet<string>();
					foreach (PatternInstanceElement p in platforms
						.Where(p => ((string)p.Attributes["OS"]).ToLower() == os
							&& (deviceSize == null || ((string)p.Attributes["Size"]).ToLower() == deviceSize.ToLower())))
					{
						bool hasTheme = AddTheme(model, retList, p);

						string size = (string)p.Attributes["Size"];
						// The check against "All" here is case-sensitive, unlike the filter above.
						if (size == SettingsPlatformElement.SizeValue.All)
						{
							if (hasTheme)
							{
								// An OS-All platform with its own theme covers every size of this
								// OS, so nulling the set switches off all later fallback searches.
								sizesWithoutTheme = null;
							}
						}
						else if (sizesWithoutTheme != null && !hasTheme && !sizesWithoutTheme.Contains(size))
						{
							sizesWithoutTheme.Add(size);
						}
					}

					if (sizesWithoutTheme != null)
					{
						// A deviceSize other than "All" kept the OS-All platform out of the first
						// pass, so it is looked up here; a theme found there empties the set,
						// which skips the All-size and All-All searches.
						if (deviceSize != null)
						{
							//there may be some *-all themes still specified
							foreach (PatternInstanceElement p in platforms.Where(p => ((string)p.Attributes["OS"]).ToLower() == os
								&& ((string)p.Attributes["Size"]).Equals(SettingsPlatformElement.SizeValue.All)))
							{
								if (AddTheme(model, retList, p))
								{
									sizesWithoutTheme.Clear();
									break;
								}
							}
						}

						// Example: for android, a Small platform has a theme and a Large one does
						// not, so Large is in the set. A themed All-Large platform is added if one
						// exists; otherwise the flag is set and the first themed All-All platform
						// is added.
						bool hasSizeWithoutTheme = false;
						//first search themes for *-size
						foreach (string size in sizesWithoutTheme)
						{
							bool found = false;
							// Only the first All-size platform with a theme is added for each
							// size.
							foreach (PatternInstanceElement p in platforms
								.Where(p => ((string)p.Attributes["OS"]).Equals(SettingsPlatformElement.OSValue.All)
									&& ((string)p.Attributes["Size"]).Equals(size))) 
							{
								if (AddTheme(model, retList, p))
								{
									found = true;
									break;
								}
							}
							if (!found)
							{
								hasSizeWithoutTheme = true;
							}
						}

						if (hasSizeWithoutTheme)
						{
							// At most one All-All theme is added, however many sizes went without
							// a theme.
							foreach (PatternInstanceElement p in platforms
								.Where(p => ((string)p.Attributes["OS"]).Equals(SettingsPlatformElement.OSValue.All)
									&& ((string)p.Attributes["Size"]).Equals(SettingsPlatformElement.SizeValue.All))) 
							{
								if (AddTheme(model, retList, p))
								{
									break;
								}
							}
						}
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Follows the same fallback order as GetApplicableThemes with no device size, but only
		/// reports whether some size of the OS would end up without a theme. It returns true when
		/// there are no settings, and os must not be null.
		/// </summary>
		public static bool HasPlatformWithoutTheme(KBModel model, string os)
		{
			IEnumerable<PatternInstanceElement> platforms = GetWorkWithDevicesPlatforms(model);
			if (platforms != null)
			{
				os = os.ToLower();
				HashSet<string> sizesWithoutTheme = new HashSet<string>();
				foreach (PatternInstanceElement p in platforms.Where(p => ((string)p.Attributes["OS"]).ToLower() == os))
				{
					bool hasTheme = HasTheme(model, p);

					string size = (string)p.Attributes["Size"];
					if (size == SettingsPlatformElement.SizeValue.All)
					{
						if (hasTheme)
						{
							// A themed OS-All platform covers every size, so no further search is
							// needed.
							return false;
						}
					}
					else if (sizesWithoutTheme != null && !hasTheme && !sizesWithoutTheme.Contains(size))
					{
						sizesWithoutTheme.Add(size);
					}
				}

				bool hasSizeWithoutTheme = false;
				//first search themes for *-size
				foreach (string size in sizesWithoutTheme)
				{
					bool found = false;
					foreach (PatternInstanceElement p in platforms.Where(p => p.Attributes.GetPropertyValue<string>(SettingsAttributes.Platform.OS) == SettingsPlatformElement.OSValue.All
						&& p.Attributes.GetPropertyValue<string>(SettingsAttributes.Platform.Size) == size))
					{
						if (HasTheme(model, p))
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						hasSizeWithoutTheme = true;
					}
				}

				// False also when the OS has no size-specific platform lacking a theme, because
				// the set is empty and the All-All check is skipped.
				if (!hasSizeWithoutTheme)
				{
					return false;
				}

				foreach (PatternInstanceElement p in platforms.Where(p => p.Attributes.GetPropertyValue<string>(SettingsAttributes.Platform.OS) == SettingsPlatformElement.OSValue.All 
					&& p.Attributes.GetPropertyValue<string>(SettingsAttributes.Platform.Size) == SettingsPlatformElement.SizeValue.All)) 
				{
					if (HasTheme(model, p))
					{
						return false;
					}
				}
			}
			// Reached when there are no settings, or when sizes still lack a theme and no All-All
			// platform has one.
			return true;
		}

		private static bool HasTheme(KBModel model, PatternInstanceElement p)
		{
			return GetTheme(model, p) != null;
		}

		/// <summary>
		/// Adds a pair only when the reference and its EntityKey are both non-null. The return
		/// value tells callers whether this platform supplied a theme.
		/// </summary>
		private static bool AddTheme(KBModel model, List<KeyValuePair<string, Theme>> retList, PatternInstanceElement platform)
		{
			KBObjectReference themeReference = platform.Attributes.GetPropertyValue<KBObjectReference>(SettingsAttributes.Platform.ThemeReference);
			if (themeReference != null && themeReference.EntityKey != null)
			{
				string name = (string)platform.Attributes[SettingsAttributes.Platform.Name];
				retList.Add(new KeyValuePair<string, Theme>(name, (Theme)KBObject.Get(model, themeReference.EntityKey)));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Can return a null key when the reference exists but holds none; GetTheme treats both
		/// cases as no theme.
		/// </summary>
		private static EntityKey GetThemeKey(KBModel model, PatternInstanceElement platform)
		{
			KBObjectReference themeReference = platform.Attributes.GetPropertyValue<KBObjectReference>(SettingsAttributes.Platform.ThemeReference);
			if (themeReference != null)
			{
				return themeReference.EntityKey;
			}
			return null;
		}

		private static Theme GetTheme(KBModel model, PatternInstanceElement platform)
		{
			EntityKey themeKey = GetThemeKey(model, platform);
			if (themeKey != null)
			{
				return (Theme)KBObject.Get(model, themeKey);
			}
			return null;
		}

		/// <summary>
		/// Runs as a lazy iterator, so the settings are read only when the result is enumerated. It
		/// yields keys of platforms whose OS is exactly "iOS" and for which
		/// VersionHelper.Compare(platform Version, version) is not negative.
		/// </summary>
		public static IEnumerable<EntityKey> GetApplicableThemeKeys(KBModel model, string version)
		{
			EntityKey themeKey;

			IEnumerable<PatternInstanceElement> platforms = SDHelper.GetWorkWithDevicesPlatforms(model);
			if (platforms != null)
			{
				string os = SDHelper.SettingsPlatformElement.OSValue.IOS;

				foreach (PatternInstanceElement platform in platforms.Where(p => ((string)p.Attributes[SDHelper.SettingsAttributes.Platform.OS]).ToString() == os
					&& !(VersionHelper.Compare(((string)p.Attributes[SDHelper.SettingsAttributes.Platform.Version]).ToString(), version) < 0)))
				{
					themeKey = GetThemeKey(model, platform);
					if (themeKey != null)
					{
						yield return themeKey;
					}
				}
			}
		}

		/// <summary>
		/// Fallback order for the named platform: its own theme, then its OS with size All, then OS
		/// All with its size, then All-All. Returns null if none of these has a theme.
		/// </summary>
		public static Theme GetApplicableTheme(KBModel model, string platformName)
		{
			IEnumerable<PatternInstanceElement> platforms = GetWorkWithDevicesPlatforms(model);
			if (platforms != null)
			{
				//first change <platform>-<platform size> theme
				foreach (PatternInstanceElement p in platforms.Where(p => ((string)p.Attributes["Name"]).ToString() == platformName))
				{
					Theme ret = GetTheme(model, p);
					if (ret != null)
					{
						return ret;
					}

					//not defined, check <os>-All theme
					foreach (PatternInstanceElement q in platforms.Where(q => ((string)q.Attributes["OS"]).ToString() == ((string)p.Attributes["OS"]).ToString()
						&& ((string)q.Attributes["Size"]).ToString() == SettingsPlatformElement.SizeValue.All))
					{
						ret = GetTheme(model, q);
						if (ret != null)
						{
							return ret;
						}
					}

					//not defined, check All-<platform size> theme
					foreach (PatternInstanceElement q in platforms.Where(q => ((string)q.Attributes["OS"]).ToString() == SettingsPlatformElement.OSValue.All
						&& ((string)q.Attributes["Size"]).ToString() == (string)p.Attributes["Size"]))
					{
						ret = GetTheme(model, q);
						if (ret != null)
						{
							return ret;
						}
					}

					//not found, search All-All
					foreach (PatternInstanceElement q in platforms.Where(q => ((string)q.Attributes["OS"]).ToString() == SettingsPlatformElement.OSValue.All
						&& ((string)q.Attributes["Size"]).ToString() == SettingsPlatformElement.SizeValue.All))
					{
						ret = GetTheme(model, q);
						if (ret != null)
						{
							return ret;
						}
					}
					// Only the first platform with this Name is examined; if its chain finds
					// nothing, other platforms with the same Name are not tried.
					break;
				}
			}
			return null;
		}

		/// <summary>
		/// Platforms is compared against an element's Type and Platform against an element's Name
		/// in GetWorkWithDevicesPlatforms.
		/// </summary>
		static class SettingsElements
		{
			public const string Platforms = "Platforms";
			public const string Platform = "Platform";
		}

		/// <summary>
		/// Several methods use the literal strings "Name", "OS" and "Size" instead, with the same
		/// values.
		/// </summary>
		static class SettingsAttributes
		{
			public static class Platform
			{
				public const string Name = "Name";
				public const string OS = "OS";
				public const string Version = "Version";
				public const string Size = "Size";
				public const string ThemeReference = "ThemeReference";
			}
		}

		/// <summary>
		/// "All" as an OS or Size marks a wildcard platform that the theme fallbacks search.
		/// </summary>
		public static class SettingsPlatformElement
		{
			public static class OSValue
			{
				public const string All = "All";
				public const string IOS = "iOS";
			}

			public static class SizeValue
			{
				public const string All = "All";
				public const string Small = "Small";
				public const string Medium = "Medium";
				public const string Large = "Large";
			}
		}

		public static PatternSettings GetWorkWithDevicesSettings(KBModel model)
		{
			return PatternSettings.Get(model, PatternEngine.GetPatternDefinition(ObjClass.WorkWithDevices));
		}

		/// <summary>
		/// Returns null when the model has no settings, and First throws if the root has no
		/// Platforms child. The result is a deferred Where query, so each of the callers' repeated
		/// enumerations reruns it over the current children.
		/// </summary>
		public static IEnumerable<PatternInstanceElement> GetWorkWithDevicesPlatforms(KBModel model)
		{
			PatternSettings settings = GetWorkWithDevicesSettings(model);
			if (settings == null)
			{
				return null;
			}
			PatternInstanceElementChildren topLevelElements = settings.PatternPart.RootElement.Children;
			PatternInstanceElement allowedPlatformsElement = topLevelElements.Where(c => c.Type == SettingsElements.Platforms).First();
			return allowedPlatformsElement.Children.Where(p => p.Name == SettingsElements.Platform);
		}

		/// <summary>
		/// When the "ScalableImage" flag is set, the image is handled in nine-patch form.
		/// </summary>
		public static bool UseNinePatch(SingleImage si)
		{
			return si.GetPropertyValue<bool>("ScalableImage");
		}

		/// <summary>
		/// Stamps the saved file with the current UTC time.
		/// </summary>
		public static void AddNinePatchBorderAndSave(SingleImage si, string fileName)
		{
			AddNinePatchBorderAndSave(si, fileName, DateTime.UtcNow);
		}

		/// <summary>
		/// The eight insets count pixels in from each edge of the original image. The scalable
		/// insets mark the stretchable span on the top and left border, and the fill insets mark
		/// the content span on the bottom and right border.
		/// </summary>
		public static void AddNinePatchBorderAndSave(SingleImage si, string fileName, DateTime timestamp)
		{
			using (ImageWrapper image = si.GetImage())
			{
				int scalableTop = si.GetPropertyValue<int>("ScalableAreaTop");
				int scalableLeft = si.GetPropertyValue<int>("ScalableAreaLeft");
				int scalableBottom = si.GetPropertyValue<int>("ScalableAreaBottom");
				int scalableRight = si.GetPropertyValue<int>("ScalableAreaRight");
				int fillTop = si.GetPropertyValue<int>("FillAreaTop");
				int fillLeft = si.GetPropertyValue<int>("FillAreaLeft");
				int fillBottom = si.GetPropertyValue<int>("FillAreaBottom");
				int fillRight = si.GetPropertyValue<int>("FillAreaRight");

				// One extra pixel on each side gives room for the marker border, so the size grows
				// by 2 in each dimension.
				using (Bitmap bitmap = new Bitmap(image.Image.Width + 2, image.Image.Height + 2, PixelFormat.Format32bppArgb))
				{
					// The border frame starts out transparent, so only the black marker segments
					// appear in it.
					bitmap.MakeTransparent();
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						graphics.DrawImage(image.Image, new RectangleF(1, 1, bitmap.Width - 2, bitmap.Height - 2), new RectangleF(0, 0, image.Image.Width, image.Image.Height), GraphicsUnit.Pixel);
						// Example: a 40-pixel-wide image with scalable left 5 and right 5 gets a
						// top marker from x=6, 30 pixels wide, inside the 42-pixel bitmap.
						graphics.FillRectangle(Brushes.Black, scalableLeft + 1, 0, image.Image.Width - scalableLeft - scalableRight, 1);
						graphics.FillRectangle(Brushes.Black, 0, scalableTop + 1, 1, image.Image.Height - scalableTop - scalableBottom);
						graphics.FillRectangle(Brushes.Black, fillLeft + 1, image.Image.Height + 1, image.Image.Width - fillLeft - fillRight, 1);
						graphics.FillRectangle(Brushes.Black, image.Image.Width + 1, fillTop + 1, 1, image.Image.Height - fillTop - fillBottom);
					}
					bitmap.Save(fileName);
					// Done after Save so the file keeps the given timestamp instead of the time it
					// was written.
					File.SetLastWriteTimeUtc(fileName, timestamp);
				}
			}
		}

		public static void RemoveNinePatchBorderAndSave(SingleImage si, string fileName)
		{
			RemoveNinePatchBorderAndSave(si, fileName, DateTime.UtcNow);
		}

		/// <summary>
		/// Assumes the stored image already has the one-pixel border. A source narrower or shorter
		/// than 3 pixels gives a non-positive size, and the Bitmap constructor throws.
		/// </summary>
		public static void RemoveNinePatchBorderAndSave(SingleImage si, string fileName, DateTime timeStamp)
		{
			using (ImageWrapper image = si.GetImage())
			{
				// Indexed formats become 32-bit ARGB because GDI+ cannot create a Graphics on an
				// indexed bitmap; other formats are kept.
				using (Bitmap bitmap = new Bitmap(image.Image.Width - 2, image.Image.Height - 2, (image.Image.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : image.Image.PixelFormat))
				{
					// Copies the source DPI so the stripped image keeps the same physical size.
					bitmap.SetResolution(image.Image.HorizontalResolution, image.Image.VerticalResolution);
					if ((bitmap.PixelFormat & PixelFormat.Alpha) != 0)
					{
						bitmap.MakeTransparent();
					}
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						// The source rectangle starts at (1,1) and is 2 pixels smaller, so the
						// border is dropped: 42x22 becomes 40x20.
						graphics.DrawImage(image.Image, new RectangleF(0, 0, bitmap.Width, bitmap.Height), new RectangleF(1, 1, image.Image.Width - 2, image.Image.Height - 2), GraphicsUnit.Pixel);
					}
					bitmap.Save(fileName);
					File.SetLastWriteTimeUtc(fileName, timeStamp);
				}
			}
		}

		/// <summary>
		/// OS must match exactly, case included, unlike the lowercase comparison in
		/// GetApplicableThemes. The list is empty when there are no settings, and themes are not
		/// resolved.
		/// </summary>
		public static List<PatternInstanceElement> GetApplicablePatternInstanceElements(KBModel model, string os)
		{
			List<PatternInstanceElement> retList = new List<PatternInstanceElement>();

			IEnumerable<PatternInstanceElement> platforms = GetWorkWithDevicesPlatforms(model);
			if (platforms != null)
			{
				retList.AddRange(platforms
						.Where(p => ((string)p.Attributes["OS"]).ToString() == os));
			}

			return retList;
		}
	}
}
