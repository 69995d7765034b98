/*
 * Groups layout configurations into a tree of platform OS, screen size, platform version, mode and
 * orientation, for a device-layout picker. The constructor builds the upper levels once, from the
 * Platform elements under /Config/Platforms in the settings plus fixed OS, mode and orientation
 * lists. Update must then be called to push the panel's configurations down; each level keeps only
 * those matching its own key until the orientation leaves store them. Names, icons, defined-ness
 * checks and the flattened configuration list are read back through that tree, and
 * AddConfigurations loads it into a tree drop-down.
 */
using Strings = Jalnora.Patterns.WorkWithDevices.Resources.Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Controls.ToolStrip;
using Jalnora.Common.Helpers.GDI;
using CaldaTro.UI.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    /// <summary>
    /// Thin wrapper exposing the root of the layout tree through ILayouts; apart from the
    /// constants, its only state is m_Layouts.
    /// </summary>
    public class PlatformLayouts : ILayouts
    {
        /// <summary>
        /// Display texts used where a level's key means no restriction: the "All" OS, an empty
        /// bounds name and an empty version.
        /// </summary>
        public const string ANY_PLATFORM = "Any Platform";
        public const string ANY_VERSION = "Any Version";
        public const string ANY_SIZE = "Any Size";

        private AllLayouts m_Layouts;

        public PlatformLayouts(PatternSettingsPart settings, string fixedMode)
        {
            // Building the root builds the whole tree below it except the leaf configurations; a
            // non-null fixedMode limits every version node to that one mode.
            m_Layouts = new AllLayouts(settings, fixedMode);
        }

        public void Update(PatternSettingsPart settings, PatternInstanceElement panelElement)
        {
            // Only the values of the collected map are used; each leaf replaces its stored list on
            // Update rather than adding to it, so repeated calls reflect the latest panel only.
            ICollection<LayoutConfiguration> configurations = LayoutConfiguration.CollectLayoutConfigurations(settings, panelElement).Values;
            m_Layouts.Update(configurations);
        }

        public string Text
        {
            get { return m_Layouts.Text; }
        }

        public string Selector
        {
            get { return m_Layouts.Selector; }
        }

        public Image Icon
        {
            get { return m_Layouts.Icon; }
        }

        /// <summary>
        /// True when at least one orientation leaf anywhere in the tree has no configuration, which
        /// also holds before the first Update.
        /// </summary>
        public bool HasUndefinedLayouts()
        {
            return m_Layouts.HasUndefinedLayouts();
        }

        public IEnumerable<LayoutConfiguration> Configurations
        {
            get { return m_Layouts.Configurations; }
        }

        public IEnumerable<ILayouts> Layouts
        {
            get { return m_Layouts.Layouts; }
        }

        public string GetLayoutName(LayoutConfiguration conf)
        {
            return m_Layouts.GetName(conf);
        }

        /// <summary>
        /// Keys for the root's children; "All" is the OS value meaning any platform and is shown as
        /// ANY_PLATFORM.
        /// </summary>
        public static IEnumerable<string> GetPlatformOS()
        {
            yield return "All";
            yield return "Android";
            yield return "Blackberry";
            yield return "iOS";
            yield return "Win8";
            yield return "WinPhone";
        }

        /// <summary>
        /// The first entry of this list and of GetModes is the unrestricted value; these strings
        /// are also the dictionary keys and selectors at the orientation and mode levels.
        /// </summary>
        public static IEnumerable<string> GetOrientations()
        {
            yield return "Any Orientation";
            yield return "Landscape";
            yield return "Portrait";
        }

        public static IEnumerable<string> GetModes()
        {
            yield return "Any Mode";
            yield return "View";
            yield return "Edit";
        }

        /// <summary>
        /// Builds the size node's caption from the platform Name by dropping the OS prefix. An
        /// empty bounds name gives ANY_SIZE. For os "Android" and name "Android Tablet" the result
        /// is "Tablet"; for os "All" the prefix checked is "Any "; a name without the prefix is
        /// returned whole.
        /// </summary>
        private static string GetPlatformSizeText(string os, string boundsName, string name)
        {
            if (string.IsNullOrEmpty(boundsName))
                return ANY_SIZE;

            if ("All".Equals(os))
                os = "Any ";
            else
                os = os + " ";

            if (name.StartsWith(os))
                name = name.Substring(os.Length);

            return name;
        }

        /// <summary>
        /// Returns the drop-down item created for the configuration whose element is currentLayout,
        /// or null when none matches; if several match, the callback keeps the last one.
        /// </summary>
        internal ToolStripItem AddConfigurations(TreeToolStripDropDownButton<LayoutConfiguration> treeDropDown, PatternInstanceElement currentLayout)
        {
            ToolStripItem currentItem = null;
            // The match tree is built from the configurations currently held by the leaves, so
            // Update must have run first for it to contain anything.
            IList<Tree<LayoutConfiguration>> tree = LayoutConfiguration.BuildMatchTree(this.Configurations);
            treeDropDown.AddTreeList(tree, c => GetLayoutName(c),
                                     c => c.Icon,
                                     (c, item) =>
                                         {
                                             if (c.Element == currentLayout)
                                                 currentItem = item;
                                         });
            return currentItem;
        }

        #region Internal classes

        /// <summary>
        /// Common node of the layout tree. Children are kept in m_Layouts keyed by the same value
        /// each child returns as its Selector, and most queries recurse into them. Subclasses
        /// define the caption, which configurations the node accepts and which configuration field
        /// picks the child.
        /// </summary>
        private abstract class BaseLayouts<TLayouts> : ILayoutsEx where TLayouts : ILayoutsEx
        {
            protected IDictionary<string, TLayouts> m_Layouts = new Dictionary<string, TLayouts>();

	        public abstract string Text { get; }
			public abstract Image Icon { get; }

			protected abstract bool ValidLayout(LayoutConfiguration conf);
			protected abstract string GetChildSelector(LayoutConfiguration conf);

			public T GetConfigurationValue<T>(Func<LayoutConfiguration, T> get, T @default)
			{
				foreach (TLayouts child in m_Layouts.Values)
				{
					// Children without configurations are skipped so an empty branch does not hide
					// a filled one further on.
					if (child.HasLayouts())
						return child.GetConfigurationValue(get, @default);
				}
				return @default;
			}
            
            /// <summary>
            /// Returns the child stored under selector, or null for the node classes used here when
            /// there is none; GetName relies on that null.
            /// </summary>
            public ILayouts GetLayouts(string selector)
			{
				TLayouts layouts;
				if (m_Layouts.TryGetValue(selector, out layouts))
					return layouts;
				return default(TLayouts);
			}

            /// <summary>
            /// Defaults to the caption; subclasses whose caption differs from their key in the
            /// parent's dictionary override it to return the raw key.
            /// </summary>
            public virtual string Selector { get { return Text; } }

			public IEnumerable<ILayouts> Layouts { get { return m_Layouts.Values.Cast<ILayouts>(); } }

			public bool HasLayouts()
			{
				foreach (TLayouts child in m_Layouts.Values)
				{
					if (child.HasLayouts())
						return true;
				}
				return false;
			}

			public bool HasUndefinedLayouts()
			{
				foreach (TLayouts child in m_Layouts.Values)
				{
					if (child.HasUndefinedLayouts())
						return true;
				}
				return false;
			}

			/// <summary>
			/// Filters by this node's ValidLayout and gives the same list to every child, so each
			/// child filters a list already narrowed by all its ancestors.
			/// </summary>
			public void Update(IEnumerable<LayoutConfiguration> configurations)
			{
				// Materialized so the filter runs once instead of once per child enumeration.
				List<LayoutConfiguration> layoutConf = new List<LayoutConfiguration>(configurations.Where(ValidLayout)); 
				TLayouts childLayout;
				foreach (ILayouts child in Layouts)
				{
					childLayout = (TLayouts)child;
					childLayout.Update(layoutConf);
				}
			}

			protected virtual string GetName_Text(LayoutConfiguration conf)
			{
				return Text;
			}

			protected virtual string GetName_Child(ILayoutsEx layouts, LayoutConfiguration conf)
			{
				return layouts.GetName(conf);
			}

            /// <summary>
            /// Walks down the child picked by the configuration's own field at each level and joins
            /// the non-null captions with ", ". If the child is missing, the walk stops with this
            /// level's text, or conf.ToString() when that is null too. Example: root, OS and size
            /// give no text, the version level gives platform name "Phone", then mode "Edit" and
            /// orientation "Landscape" give "Phone, Edit, Landscape".
            /// </summary>
            public string GetName(LayoutConfiguration conf)
            {
				ILayoutsEx childLayouts = (ILayoutsEx)GetLayouts(GetChildSelector(conf));
				string text = GetName_Text(conf);
				if (childLayouts == null)
					return (text ?? conf.ToString());
				if (text == null)
					return GetName_Child(childLayouts, conf);

				return string.Format("{0}, {1}", text, GetName_Child(childLayouts, conf));
            }

			/// <summary>
			/// Flattens the configurations of every leaf below this node, in child enumeration
			/// order.
			/// </summary>
			public IEnumerable<LayoutConfiguration> Configurations
			{
				get
				{
					foreach (TLayouts childLayout in m_Layouts.Values)
						foreach (LayoutConfiguration conf in ((ILayouts)childLayout).Configurations)
							yield return conf;
				}
			}

			public override string ToString()
			{
				return Text;
			}
        }

        /// <summary>
        /// Root node with one child per GetPlatformOS entry, created even when the settings have no
        /// platform for that OS.
        /// </summary>
        private class AllLayouts : BaseLayouts<PlatformOSLayouts>
        {
            public AllLayouts(PatternSettingsPart settings, string fixedMode)
            {
                foreach (string os in GetPlatformOS())
                {
                    PlatformOSLayouts layouts = new PlatformOSLayouts(settings, os, fixedMode);
					m_Layouts.Add(os, layouts);
                }
            }

			public override string Text { get { return "Layouts Root"; } }
			public override Image Icon { get { return Images.MobilePlatforms.ToBitmap(); } }

			/// <summary>
			/// The root accepts every configuration; filtering starts at the OS level.
			/// </summary>
			protected override bool ValidLayout(LayoutConfiguration conf)
			{
				return true;
			}

			protected override string GetChildSelector(LayoutConfiguration conf)
			{
				return conf.PlatformOS;
			}

			/// <summary>
			/// The root contributes no caption to names.
			/// </summary>
			protected override string GetName_Text(LayoutConfiguration conf)
			{
				return null; // Ignore
			}
        }

		private class PlatformOSLayouts : BaseLayouts<PlatformSizeLayouts>
		{
			private string m_PlatformOS;

			/// <summary>
			/// Returns the raw OS key such as "All", while Text shows ANY_PLATFORM for it.
			/// </summary>
			public override string Selector { get { return m_PlatformOS; } }

			public PlatformOSLayouts(PatternSettingsPart settings, string platformOS, string fixedMode)
			{
				m_PlatformOS = platformOS;
                // One size child per distinct BoundsName among the Platform elements of this OS;
                // when several share a bounds name, only the first one's Name sets the caption.
                foreach (PatternInstanceElement panel in settings.SelectElements(string.Format("/Config/Platforms/Platform")))
                {
                	string panelOS = panel.Attributes.GetPropertyValue<string>("OS");
                    if (platformOS == panelOS)
                    {
                        string boundsName = panel.Attributes.GetPropertyValue<string>("BoundsName");
						if (!m_Layouts.ContainsKey(boundsName))
						{
							string name = panel.Attributes.GetPropertyValue<string>("Name");
                            string panelText = GetPlatformSizeText(panelOS, boundsName, name);
							PlatformSizeLayouts layouts = new PlatformSizeLayouts(panelText, settings, panelOS, boundsName, fixedMode);
							m_Layouts.Add(boundsName, layouts);
						}
					}
				}
			}

			public override string Text
			{
				get 
				{
					if (!m_PlatformOS.Equals("All"))
						return m_PlatformOS;
					else
						return PlatformLayouts.ANY_PLATFORM;
				}
			}

			public override Image Icon { get { return LayoutConfiguration.GetPlatformIcon(m_PlatformOS); } }

			/// <summary>
			/// Keeps configurations of this OS only, so the size level below can compare just the
			/// bounds name.
			/// </summary>
			protected override bool ValidLayout(LayoutConfiguration conf)
			{
				return conf.PlatformOS == m_PlatformOS;
			}

			protected override string GetChildSelector(LayoutConfiguration conf)
			{
				return conf.PlatformBoundsName;
			}

			/// <summary>
			/// OS and size captions are left out of names; the version level's platform name is the
			/// first text that appears.
			/// </summary>
			protected override string GetName_Text(LayoutConfiguration conf)
			{
				return null; // Ignore
			}
		}

        private class PlatformSizeLayouts : BaseLayouts<PlatformVersionLayouts>
        {
            private string m_Text;
            private string m_PlatformOS;
            private string m_PlatformBoundsName;

			public PlatformSizeLayouts(string text, PatternSettingsPart settings, string platformOS, string platformBoundsName, string fixedMode)
			{
                m_Text = text;
                m_PlatformOS = platformOS;
                m_PlatformBoundsName = platformBoundsName;

                // One version child per distinct Version among Platform elements with this OS and
                // bounds name; the first such element supplies the child's bounds and platform
                // name.
                foreach (PatternInstanceElement panel in settings.SelectElements(string.Format("/Config/Platforms/Platform")))
                {
                    string panelOS = panel.Attributes.GetPropertyValue<string>("OS");
                    string boundsName = panel.Attributes.GetPropertyValue<string>("BoundsName");
                    Rectangle bounds = LayoutConfiguration.ReadPlatformBounds(panel.Attributes);
                    if (platformOS == panelOS && platformBoundsName == boundsName)
                    {
                        string version = panel.Attributes.GetPropertyValue<string>("Version");
						if (!m_Layouts.ContainsKey(version))
                        {
                            string name = panel.Attributes.GetPropertyValue<string>("Name");
                            PlatformVersionLayouts layouts = new PlatformVersionLayouts(panelOS, version, boundsName, bounds, name, fixedMode);
							m_Layouts.Add(version, layouts);
                        }
                    }
                }
            }

			public override string Text { get { return m_Text; } }
			public override string Selector { get { return m_PlatformBoundsName; } }
			public override Image Icon { get { return LayoutConfiguration.GetPlatformIcon(m_PlatformOS); } }

			/// <summary>
			/// Compares only the bounds name; the OS was already filtered by the parent.
			/// </summary>
			protected override bool ValidLayout(LayoutConfiguration conf)
			{
				return conf.PlatformBoundsName == m_PlatformBoundsName;
			}

			protected override string GetChildSelector(LayoutConfiguration conf)
			{
				return conf.PlatformVersion;
			}

			protected override string GetName_Text(LayoutConfiguration conf)
			{
				return null; // Ignore
			}
		}

		/// <summary>
		/// Version node that also exposes the platform's OS, version, bounds name, bounds and name
		/// through IPlatformInfo.
		/// </summary>
		private class PlatformVersionLayouts
			: BaseLayouts<ModeLayouts>
			, IPlatformInfo
		{
			string m_PlatformOS;
			string m_PlatformVersion;
			string m_PlatformBoundsName;
			string m_PlatformName;
			Rectangle m_PlatformBounds;

			public PlatformVersionLayouts(string platformOS, string platformVersion, string platformBoundsName, Rectangle platformBounds, string platformName, string fixedMode)
			{
				m_PlatformOS = platformOS;
				m_PlatformVersion = platformVersion;
				m_PlatformBoundsName = platformBoundsName;
				m_PlatformBounds = platformBounds;
				m_PlatformName = platformName;

				// A non-null fixedMode gives a single mode child and skips the mode list;
				// otherwise the node gets one child per GetModes entry.
				if (fixedMode != null)
				{
					AddLayout(fixedMode);
					return;
				}

                foreach (string mode in GetModes())
                {
                	AddLayout(mode);
                }
			}

			private void AddLayout(string mode)
			{
				m_Layouts.Add(mode, new ModeLayouts(mode));
			}

			/// <summary>
			/// An empty version is shown as ANY_VERSION but is still selected by the empty string.
			/// </summary>
			public override string Text { get { return string.IsNullOrEmpty(m_PlatformVersion) ? PlatformLayouts.ANY_VERSION : m_PlatformVersion; } }
			public override string Selector { get { return m_PlatformVersion; } }
			public override Image Icon { get { return LayoutConfiguration.GetPlatformIcon(m_PlatformOS); } }

			protected override bool ValidLayout(LayoutConfiguration conf)
			{
				return conf.PlatformVersion == m_PlatformVersion;
			}

			protected override string GetChildSelector(LayoutConfiguration conf)
			{
				return conf.Mode;
			}

			protected override string GetName_Text(LayoutConfiguration conf)
			{
				return m_PlatformName;
			}

			/// <summary>
			/// With a single mode child the mode caption is dropped from the child's name: "Edit,
			/// Landscape" becomes "Landscape", giving "Phone, Landscape" overall. A child name
			/// without ", " is kept as is.
			/// </summary>
			protected override string GetName_Child(ILayoutsEx layouts, LayoutConfiguration conf)
            {
				string res = layouts.GetName(conf);
				if (m_Layouts.Count == 1)
				{
					int index = res.IndexOf(", ");
					if (index >= 0)
						res = res.Substring(index + 2);
				}
				return res;
            }

			#region IPlatformInfo Members

			string IPlatformInfo.PlatformOS { get { return m_PlatformOS; } }
			string IPlatformInfo.PlatformVersion { get { return m_PlatformVersion; } }
			string IPlatformInfo.PlatformBoundsName { get { return m_PlatformBoundsName; } }
			Rectangle IPlatformInfo.PlatformBounds { get { return m_PlatformBounds; } }
			string IPlatformInfo.PlatformName { get { return m_PlatformName; } }

			#endregion
		}

		/// <summary>
		/// Mode node with one leaf per GetOrientations entry; since it keeps the base GetName_Text,
		/// its mode caption is included in names.
		/// </summary>
		private class ModeLayouts : BaseLayouts<OrientationLayouts>
        {
			string m_Mode;

            public ModeLayouts(string mode)
            {
                m_Mode = mode;

                foreach (string orientation in GetOrientations())
                    m_Layouts.Add(orientation, new OrientationLayouts(orientation));
            }

			public override string Text { get { return m_Mode; } }
			public override Image Icon { get { return LayoutConfiguration.GetModeIcon(m_Mode); } }

			protected override bool ValidLayout(LayoutConfiguration conf)
			{
				return conf.Mode == m_Mode;
			}

			protected override string GetChildSelector(LayoutConfiguration conf)
			{
				return conf.Orientation;
			}
        }

		/// <summary>
		/// Leaf node holding the configurations for one orientation; it has no children, so
		/// GetLayouts returns null and its name is just its caption.
		/// </summary>
		private class OrientationLayouts : ILayoutsEx
        {
            private string m_Orientation;
			private IEnumerable<LayoutConfiguration> m_Configurations;

            public OrientationLayouts(string orientation)
            {
                m_Orientation = orientation;
            }

			/// <summary>
			/// Replaces the stored list with the received configurations matching this orientation;
			/// an empty input stores null, which reads the same as an empty list through every
			/// member here.
			/// </summary>
			public void Update(IEnumerable<LayoutConfiguration> configurations)
			{
				if (configurations.Any())
				{
					m_Configurations = new List<LayoutConfiguration>(configurations.Where(conf => conf.Orientation == m_Orientation));
				}
				else
				{
					m_Configurations = null;
				}
			}

			/// <summary>
			/// Only the first stored configuration is consulted.
			/// </summary>
			public T GetConfigurationValue<T>(Func<LayoutConfiguration, T> get, T @default)
			{
				if (m_Configurations != null && m_Configurations.Any())
					return get(m_Configurations.First());
				return @default;
			}

			public ILayouts GetLayouts(string selector)
			{
				return null;
			}

            public string Text
            {
                get 
                {
                    // The unrestricted orientation shows a localized resource text, while Selector
                    // keeps the raw key.
                    if (m_Orientation == "Any Orientation")
                        return Strings.DefaultOrientations;
                    else
                        return m_Orientation;
                }
            }

            public string Selector
            {
                get { return m_Orientation; }
            }

            public Image Icon
            {
                get { return LayoutConfiguration.GetOrientationIcon(m_Orientation); }
            }

			public IEnumerable<ILayouts> Layouts
			{
				get { return Enumerable.Empty<ILayouts>(); }
			}

			public bool HasLayouts()
			{
				return ((m_Configurations != null) && (m_Configurations.Any()));
			}

			public bool HasUndefinedLayouts()
			{
				return !HasLayouts();
			}

			public string GetName(LayoutConfiguration conf)
			{
			    return Text;
			}

			public IEnumerable<LayoutConfiguration> Configurations
			{
				get
				{
					if (m_Configurations != null)
						return m_Configurations;
					else
						return Enumerable.Empty<LayoutConfiguration>();
				}
			}

			public override string ToString()
			{
			    return Text;
			}
        }

		/// <summary>
		/// Internal node contract: the operations the tree needs to recurse through its children,
		/// beyond the public ILayouts members.
		/// </summary>
		private interface ILayoutsEx : ILayouts
		{
			T GetConfigurationValue<T>(Func<LayoutConfiguration, T> get, T @default);
			bool HasLayouts();
			void Update(IEnumerable<LayoutConfiguration> configurations);
			string GetName(LayoutConfiguration conf);
		}

        #endregion
    }
}
