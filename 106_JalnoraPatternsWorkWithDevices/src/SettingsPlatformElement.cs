/*
 * Describes one target platform: its name, OS, version, screen size, theme, navigation style,
 * layout orientation, a predefined flag, a bounds name and four integer screen bounds. It is saved
 * to and loaded from a PatternInstanceElement of type "Platform". Nested static classes list
 * string constants, and Initialize's string defaults match the values named Default, All and Any.
 * Each value has a default flag, so SaveTo writes only the values a setter or LoadFrom marked
 * non-default. The theme is kept as a KBObjectReference and resolved lazily through
 * Settings.Model, reached via Parent.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class SettingsPlatformElement : IWorkWithDevicesSettingsElement
	{
		/// <summary>
		/// "&lt;Unknown&gt;" until LoadFrom copies element.Name. ToString uses Name rather than
		/// this field.
		/// </summary>
		protected string m_ElementName;

		#region Structure implementation
		/// <summary>
		/// String constants for NavigationStyle. The setter does not check values against them, so
		/// any string is stored; Initialize's default "Default" equals
		/// NavigationStyleValue.Default.
		/// </summary>
		public static class NavigationStyleValue
		{
			public const string Default = "Default";
			public const string Flip = "Flip";
			public const string Split = "Split";
		}

		/// <summary>
		/// String constants for OS. Initialize's default "All" equals OSValue.All, and the OS
		/// setter accepts strings outside this list.
		/// </summary>
		public static class OSValue
		{
			public const string All = "All";
			public const string Android = "Android";
			public const string Blackberry = "Blackberry";
			public const string IOS = "iOS";
			public const string Win8 = "Win8";
			public const string WinPhone = "WinPhone";
		}

		/// <summary>
		/// String constants for Size. Initialize's default "All" equals SizeValue.All.
		/// </summary>
		public static class SizeValue
		{
			public const string All = "All";
			public const string Small = "Small";
			public const string Medium = "Medium";
			public const string Large = "Large";
		}

		/// <summary>
		/// String constants for DefaultLayoutOrientation. Initialize's default "Any" equals
		/// DefaultLayoutOrientationValue.Any.
		/// </summary>
		public static class DefaultLayoutOrientationValue
		{
			public const string Any = "Any";
			public const string Landscape = "Landscape";
			public const string Portrait = "Portrait";
		}

		#endregion //Structure implementation

		#region Constructors
		public SettingsPlatformElement()
		{
			Initialize();
		}

		/// <summary>
		/// Setting Name here goes through the setter, so the name counts as non-default and SaveTo
		/// writes it, even "", unless it is null.
		/// </summary>
		public SettingsPlatformElement(string name)
		{
			Initialize();
			Name = name;
		}
		#endregion //Constructors

		#region Initialization

		/// <summary>
		/// Resets all thirteen values with their flags set to true. After this, SaveTo writes
		/// nothing until a setter or LoadFrom clears a flag.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_Name = "";
			m_IsNameDefault = true;

			m_OS = "All";
			m_IsOSDefault = true;

			m_Version = "";
			m_IsVersionDefault = true;

			m_Size = "All";
			m_IsSizeDefault = true;

			m_Theme = null;
			m_ThemeReference = null;
			m_ThemeName = null;
			m_IsThemeDefault = true;

			m_NavigationStyle = "Default";
			m_IsNavigationStyleDefault = true;

			m_DefaultLayoutOrientation = "Any";
			m_IsDefaultLayoutOrientationDefault = true;

			m_Predefined = false;
			m_IsPredefinedDefault = true;

			m_BoundsName = "";
			m_IsBoundsNameDefault = true;

			// The four bounds start at 0 and are flagged as default. Once any setter runs, even a
			// value of 0 is written, because a boxed int is never null in SaveAttribute.
			m_MinimumShortestBound = 0;
			m_IsMinimumShortestBoundDefault = true;

			m_MaximumShortestBound = 0;
			m_IsMaximumShortestBoundDefault = true;

			m_MinimumLongestBound = 0;
			m_IsMinimumLongestBoundDefault = true;

			m_MaximumLongestBound = 0;
			m_IsMaximumLongestBoundDefault = true;

		}

		#endregion //Initialization

		#region Navigation

		/// <summary>
		/// Resolves the settings root through Parent and throws a NullReferenceException if no
		/// parent is set. Theme and ThemeName rely on it when they resolve their reference.
		/// </summary>
		public WorkWithDevicesSettings Settings
		{
			get { return ((IWorkWithDevicesSettingsElement)Parent).Settings; }
		}

		WorkWithDevicesSettings m_Parent;
		public WorkWithDevicesSettings Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Parent
		{
			get { return Parent; }
		}

		#endregion // Navigation

		#region Implementation
		internal string ElementName
		{
			get { return m_ElementName; }
		}

		#region Name
		string m_Name;
		bool m_IsNameDefault;

		/// <summary>
		/// Assigning a name clears m_IsNameDefault. The constructor that takes a name uses this
		/// setter too.
		/// </summary>
		public string Name
		{
			get { return m_Name; }
			set
			{
				m_Name = value;
				m_IsNameDefault = false;
			}
		}
		#endregion //Name

		#region OS
		string m_OS;
		bool m_IsOSDefault;

		public string OS
		{
			get { return m_OS; }
			set
			{
				m_OS = value;
				m_IsOSDefault = false;
			}
		}
		#endregion //OS

		#region Version
		string m_Version;
		bool m_IsVersionDefault;

		public string Version
		{
			get { return m_Version; }
			set
			{
				m_Version = value;
				m_IsVersionDefault = false;
			}
		}
		#endregion //Version

		#region Size
		string m_Size;
		bool m_IsSizeDefault;

		public string Size
		{
			get { return m_Size; }
			set
			{
				m_Size = value;
				m_IsSizeDefault = false;
			}
		}
		#endregion //Size

		#region Theme
		Theme m_Theme;
		KBObjectReference m_ThemeReference;
		string m_ThemeName;
		bool m_IsThemeDefault;
		/// <summary>
		/// The getter loads the Theme from its reference against Settings.Model on first read and
		/// caches it. The setter rebuilds the reference and name from the new object; null clears
		/// all three and marks the value non-default, but SaveAttribute then writes nothing.
		/// </summary>
		public Theme Theme
		{
			get
			{
				if (m_Theme == null && m_ThemeReference != null)
				{
					m_Theme = (Theme)m_ThemeReference.GetKBObject(Settings.Model);
				}
				return m_Theme;
			}
			set
			{
				m_Theme = value;
				m_ThemeReference = (m_Theme != null) ? new KBObjectReference(m_Theme) : null;
				m_ThemeName = (m_Theme != null) ? m_Theme.Name : null;
				m_IsThemeDefault = false;
			}
		}

		/// <summary>
		/// Returns the name captured by the Theme setter, or looks it up from the reference without
		/// loading the Theme. Null when there is neither.
		/// </summary>
		public string ThemeName
		{
			get
			{ 
				if (m_ThemeName == null && (m_ThemeReference != null))
				{
					m_ThemeName = m_ThemeReference.GetName(Settings.Model);
				}
				return m_ThemeName; 
			}
		}

		#endregion //Theme

		#region NavigationStyle
		string m_NavigationStyle;
		bool m_IsNavigationStyleDefault;

		public string NavigationStyle
		{
			get { return m_NavigationStyle; }
			set
			{
				m_NavigationStyle = value;
				m_IsNavigationStyleDefault = false;
			}
		}
		#endregion //NavigationStyle

		#region DefaultLayoutOrientation
		string m_DefaultLayoutOrientation;
		bool m_IsDefaultLayoutOrientationDefault;

		public string DefaultLayoutOrientation
		{
			get { return m_DefaultLayoutOrientation; }
			set
			{
				m_DefaultLayoutOrientation = value;
				m_IsDefaultLayoutOrientationDefault = false;
			}
		}
		#endregion //DefaultLayoutOrientation

		#region Predefined
		bool m_Predefined;
		bool m_IsPredefinedDefault;

		/// <summary>
		/// A bool is always saved once its flag is cleared, so setting false explicitly still
		/// writes "Predefined" = false.
		/// </summary>
		public bool Predefined
		{
			get { return m_Predefined; }
			set
			{
				m_Predefined = value;
				m_IsPredefinedDefault = false;
			}
		}
		#endregion //Predefined

		#region BoundsName
		string m_BoundsName;
		bool m_IsBoundsNameDefault;

		public string BoundsName
		{
			get { return m_BoundsName; }
			set
			{
				m_BoundsName = value;
				m_IsBoundsNameDefault = false;
			}
		}
		#endregion //BoundsName

		#region MinimumShortestBound
		int m_MinimumShortestBound;
		bool m_IsMinimumShortestBoundDefault;

		/// <summary>
		/// Stored exactly as given. Nothing here compares it with MaximumShortestBound or with the
		/// longest bounds.
		/// </summary>
		public int MinimumShortestBound
		{
			get { return m_MinimumShortestBound; }
			set
			{
				m_MinimumShortestBound = value;
				m_IsMinimumShortestBoundDefault = false;
			}
		}
		#endregion //MinimumShortestBound

		#region MaximumShortestBound
		int m_MaximumShortestBound;
		bool m_IsMaximumShortestBoundDefault;

		public int MaximumShortestBound
		{
			get { return m_MaximumShortestBound; }
			set
			{
				m_MaximumShortestBound = value;
				m_IsMaximumShortestBoundDefault = false;
			}
		}
		#endregion //MaximumShortestBound

		#region MinimumLongestBound
		int m_MinimumLongestBound;
		bool m_IsMinimumLongestBoundDefault;

		public int MinimumLongestBound
		{
			get { return m_MinimumLongestBound; }
			set
			{
				m_MinimumLongestBound = value;
				m_IsMinimumLongestBoundDefault = false;
			}
		}
		#endregion //MinimumLongestBound

		#region MaximumLongestBound
		int m_MaximumLongestBound;
		bool m_IsMaximumLongestBoundDefault;

		public int MaximumLongestBound
		{
			get { return m_MaximumLongestBound; }
			set
			{
				m_MaximumLongestBound = value;
				m_IsMaximumLongestBoundDefault = false;
			}
		}
		#endregion //MaximumLongestBound

		#region InternalPath
		string m_InternalPath;

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}
		#endregion //InternalPath
		#endregion // Implementation

		#region Serialization

		#region LoadFrom
		/// <summary>
		/// Accepts only Type "Platform" elements and throws a PatternInstanceException otherwise.
		/// Initialize runs before the reads, so every field and flag comes from this element.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "Platform")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Platform"));

			Initialize();
			m_ElementName = element.Name;

			m_Name = element.Attributes.GetPropertyValue<string>("Name");
			m_IsNameDefault = element.Attributes.IsPropertyDefault("Name");
			m_OS = element.Attributes.GetPropertyValue<string>("OS");
			m_IsOSDefault = element.Attributes.IsPropertyDefault("OS");
			m_Version = element.Attributes.GetPropertyValue<string>("Version");
			m_IsVersionDefault = element.Attributes.IsPropertyDefault("Version");
			m_Size = element.Attributes.GetPropertyValue<string>("Size");
			m_IsSizeDefault = element.Attributes.IsPropertyDefault("Size");
			// Only the reference is loaded here; m_Theme and m_ThemeName stay null until Theme or
			// ThemeName resolves them.
			m_ThemeReference = element.Attributes.GetPropertyValue<KBObjectReference>("ThemeReference");
			m_IsThemeDefault = element.Attributes.IsPropertyDefault("ThemeReference");
			m_NavigationStyle = element.Attributes.GetPropertyValue<string>("NavigationStyle");
			m_IsNavigationStyleDefault = element.Attributes.IsPropertyDefault("NavigationStyle");
			m_DefaultLayoutOrientation = element.Attributes.GetPropertyValue<string>("DefaultLayoutOrientation");
			m_IsDefaultLayoutOrientationDefault = element.Attributes.IsPropertyDefault("DefaultLayoutOrientation");
			m_Predefined = element.Attributes.GetPropertyValue<bool>("Predefined");
			m_IsPredefinedDefault = element.Attributes.IsPropertyDefault("Predefined");
			m_BoundsName = element.Attributes.GetPropertyValue<string>("BoundsName");
			m_IsBoundsNameDefault = element.Attributes.IsPropertyDefault("BoundsName");
			m_MinimumShortestBound = element.Attributes.GetPropertyValue<int>("MinimumShortestBound");
			m_IsMinimumShortestBoundDefault = element.Attributes.IsPropertyDefault("MinimumShortestBound");
			m_MaximumShortestBound = element.Attributes.GetPropertyValue<int>("MaximumShortestBound");
			m_IsMaximumShortestBoundDefault = element.Attributes.IsPropertyDefault("MaximumShortestBound");
			m_MinimumLongestBound = element.Attributes.GetPropertyValue<int>("MinimumLongestBound");
			m_IsMinimumLongestBoundDefault = element.Attributes.IsPropertyDefault("MinimumLongestBound");
			m_MaximumLongestBound = element.Attributes.GetPropertyValue<int>("MaximumLongestBound");
			m_IsMaximumLongestBoundDefault = element.Attributes.IsPropertyDefault("MaximumLongestBound");
		}
		#endregion //LoadFrom

		#region SaveTo
		/// <summary>
		/// Clears the element, writes each non-default value in a fixed order between the silent
		/// serializing marker's set and reset, and refreshes InternalPath from the element.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "Platform")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Platform"));

			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "Name", m_Name, m_IsNameDefault);
			SaveAttribute(element, "OS", m_OS, m_IsOSDefault);
			SaveAttribute(element, "Version", m_Version, m_IsVersionDefault);
			SaveAttribute(element, "Size", m_Size, m_IsSizeDefault);
			SaveAttribute(element, "ThemeReference", m_ThemeReference, m_IsThemeDefault);
			SaveAttribute(element, "NavigationStyle", m_NavigationStyle, m_IsNavigationStyleDefault);
			SaveAttribute(element, "DefaultLayoutOrientation", m_DefaultLayoutOrientation, m_IsDefaultLayoutOrientationDefault);
			// Predefined and the four int bounds are boxed to object, so only their flags decide
			// whether they are written.
			SaveAttribute(element, "Predefined", m_Predefined, m_IsPredefinedDefault);
			SaveAttribute(element, "BoundsName", m_BoundsName, m_IsBoundsNameDefault);
			SaveAttribute(element, "MinimumShortestBound", m_MinimumShortestBound, m_IsMinimumShortestBoundDefault);
			SaveAttribute(element, "MaximumShortestBound", m_MaximumShortestBound, m_IsMaximumShortestBoundDefault);
			SaveAttribute(element, "MinimumLongestBound", m_MinimumLongestBound, m_IsMinimumLongestBoundDefault);
			SaveAttribute(element, "MaximumLongestBound", m_MaximumLongestBound, m_IsMaximumLongestBoundDefault);

			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes the value only when its flag is false and it is not null. For example, OS = "iOS"
		/// set through the setter is written, but Version still at its default "" is skipped.
		/// </summary>
		void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion //SaveTo
		#endregion //Serialization

		#region Clone
		/// <summary>
		/// Copies all thirteen values through the setters, so every flag in the clone is false and
		/// its SaveTo writes them all, apart from nulls. Reading this.Theme may resolve the
		/// reference through Settings. ElementName, InternalPath and Parent are not copied.
		/// </summary>
		public SettingsPlatformElement Clone()
		{
			return new SettingsPlatformElement
			{
				Name = this.Name,
				OS = this.OS,
				Version = this.Version,
				Size = this.Size,
				Theme = this.Theme,
				NavigationStyle = this.NavigationStyle,
				DefaultLayoutOrientation = this.DefaultLayoutOrientation,
				Predefined = this.Predefined,
				BoundsName = this.BoundsName,
				MinimumShortestBound = this.MinimumShortestBound,
				MaximumShortestBound = this.MaximumShortestBound,
				MinimumLongestBound = this.MinimumLongestBound,
				MaximumLongestBound = this.MaximumLongestBound,
			};
		}

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Clone()
		{
			return this.Clone();
		}
		#endregion //Clone

		#region GetElement
		/// <summary>
		/// An empty path returns this element. A platform has no children, so any remaining segment
		/// throws an exception that names the first segment.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string name = path[0];
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", name, GetType()));

		}
		#endregion //GetElement

		/// <summary>
		/// Returns Name, which is "" after Initialize, not the loaded element name.
		/// </summary>
		public override string ToString()
		{
			return String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", this.Name);
		}
	}
}
