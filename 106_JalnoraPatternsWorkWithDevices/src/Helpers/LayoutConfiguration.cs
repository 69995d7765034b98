/*
 * Models one layout variant of a device panel, defined by platform, mode and orientation, and uses
 * it to choose between layouts and to size rows. Instances are built from "Layout" children of a
 * panel and the platform definitions in the pattern settings. SplitForRowHeightPlatformDefault can
 * expand an instance into a tree of child variants, by OS, by iOS mode and by iOS version 7.
 * GetLeafConfigurations then yields the ends of that tree. GetMatch scores one configuration
 * against another as bit flags, and GetBestMatch and BuildMatchTree rank candidates by that score.
 * GetControlMinHeight and GetRowHeightPlatformDefaults derive default pixel heights per platform,
 * and SetConfigurationToXml writes a configuration as attributes.
 */
using Jalnora.Specifier.Helper;
using Messages = Jalnora.Patterns.WorkWithDevices.Resources.Messages;
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Custom;
using System.Drawing;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.UI.Resources;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.Generators.Xml.CodeGeneration;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Patterns.WorkWithDevices.Editor;
using System.Xml;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Common.Controls.ToolStrip;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects.Layout.PanelHelpers;
using Jalnora.Patterns.WorkWithDevices.Editor.ReorderHelpers;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    /// <summary>
    /// Instances form a tree: roots come from Create and have no parent, and children come from the
    /// copy constructors, which link m_Parent so GetRoot and PlatformNameToXml can reach the root.
    /// </summary>
    public class LayoutConfiguration
    {
        #region Fields

        /// <summary>
        /// Match flags are OR-ed into a score by GetMatch, which starts every successful match at
        /// COMPATIBLE_MATCH, so any match is at least 1 and only a failed one is NO_MATCH.
        /// </summary>
        private const int NO_MATCH = 0;
        private const int COMPATIBLE_MATCH = 1;
        private const int ORIENTATION_MATCH = 2;
        private const int MODE_MATCH = 4;
        private const int VERSION_MATCH = 8;
        private const int SIZE_MATCH = 16;
        private const int PLATFORM_MATCH = 32;
        /// <summary>
        /// 63 is 1+2+4+8+16+32, every flag set, meaning all five criteria matched.
        /// </summary>
        private const int TOTAL_MATCH = 63;
        /// <summary>
        /// 57 is 1+8+16+32, the compatible, version, size and platform flags; masking with it makes
        /// non-exact ranking ignore mode and orientation.
        /// </summary>
        private const int TOTAL_VER_MATCH = 57;

        public string PlatformOS;
        public string PlatformVersion;
        public string PlatformBoundsName;
        public Rectangle PlatformBounds;
        public string PlatformName;
        public readonly string Mode;
        public readonly string Orientation;
        public readonly PatternInstanceElement Element;
        /// <summary>
        /// Checked only on leaves by GetLeafConfigurations when onlyNeeded is true; nothing shown
        /// here sets it.
        /// </summary>
        public bool Needed;
        /// <summary>
        /// Platform definition name chosen by SetNewPlatform for a split child; ToString shows each
        /// node's own value, but XML output takes the root's value through PlatformNameToXml.
        /// </summary>
        private string m_NewPlatform;
        /// <summary>
        /// Set only by the constructor that takes a new mode, together with Mode, and copied to
        /// descendants.
        /// </summary>
        private readonly string m_NewMode;
        private readonly string m_NewOrientation;
        /// <summary>
        /// Stays null until SplitForRowHeightPlatformDefault creates children; null or empty means
        /// this node is a leaf.
        /// </summary>
        private IList<LayoutConfiguration> m_Children;
        private readonly LayoutConfiguration m_Parent;
        /// <summary>
        /// Built on first access of PlatformIconMap; s_UnknownIcon is assigned in the same block,
        /// so it is null until the map is first read.
        /// </summary>
        private static IDictionary<string, Image> s_PlatformIconMap;
        private static Image s_UnknownIcon;

        #endregion

        #region Constructors

        /// <summary>
        /// Takes the OS, version, bounds and name from the matched platform definition, and the
        /// mode ("Type") and orientation from the layout element itself.
        /// </summary>
        private LayoutConfiguration(PatternInstanceElement layoutElement, PatternInstanceElement platformDefinition)
        {
            PlatformOS = platformDefinition.Attributes.GetPropertyValue<string>("OS");
            PlatformVersion = platformDefinition.Attributes.GetPropertyValue<string>("Version");
            PlatformBoundsName = platformDefinition.Attributes.GetPropertyValue<string>("BoundsName");
            PlatformBounds = ReadPlatformBounds(platformDefinition.Attributes);
            PlatformName = platformDefinition.Attributes.GetPropertyValue<string>("Name");
            Mode = layoutElement.Attributes.GetPropertyValue<string>("Type");
            Orientation = layoutElement.Attributes.GetPropertyValue<string>("Orientation");
            Element = layoutElement;
        }

        /// <summary>
        /// Converts min/max bound attributes into a rectangle: X/Width cover the shortest side,
        /// Y/Height the longest, and a maximum of 0 means unbounded. For example, min 320 and max
        /// 480 give X 320, Width 160, while min 320 and max 0 give Width int.MaxValue - 320.
        /// </summary>
        public static Rectangle ReadPlatformBounds(Common.Properties.IPropertyBag p)
        {
            Rectangle platformBounds = new Rectangle();
            platformBounds.X = p.GetPropertyValue<int>("MinimumShortestBound");
            int maxShortest = p.GetPropertyValue<int>("MaximumShortestBound");
            platformBounds.Width = (maxShortest != 0 ? maxShortest : int.MaxValue) - platformBounds.X;
            platformBounds.Y = p.GetPropertyValue<int>("MinimumLongestBound");
            int maxLongest = p.GetPropertyValue<int>("MaximumLongestBound");
            platformBounds.Height = (maxLongest != 0 ? maxLongest : int.MaxValue) - platformBounds.Y;
            return platformBounds;
        }

        /// <summary>
        /// Used when no platform definition matches the layout's Platform name: the OS becomes the
        /// "All" wildcard, the bounds cover every size and the raw name is kept.
        /// </summary>
        private LayoutConfiguration(PatternInstanceElement layoutElement, string platform)
        {
            PlatformOS = "All";
            PlatformVersion = string.Empty;
            PlatformBoundsName = string.Empty;
            PlatformBounds = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            PlatformName = platform;
            Mode = layoutElement.Attributes.GetPropertyValue<string>("Type");
            Orientation = layoutElement.Attributes.GetPropertyValue<string>("Orientation");
            Element = layoutElement;
        }

        /// <summary>
        /// Creates a child of c that starts with all of c's values; callers then change PlatformOS
        /// or PlatformVersion, which are mutable fields, before resolving a new platform.
        /// </summary>
        private LayoutConfiguration(LayoutConfiguration c)
        {
            m_Parent = c;
            PlatformOS = c.PlatformOS;
            PlatformVersion = c.PlatformVersion;
            PlatformBoundsName = c.PlatformBoundsName;
            PlatformBounds = c.PlatformBounds;
            PlatformName = c.PlatformName;
            Mode = c.Mode;
            Orientation = c.Orientation;
            Element = c.Element;
            m_NewPlatform = c.m_NewPlatform;
            m_NewMode = c.m_NewMode;
            m_NewOrientation = c.m_NewOrientation;
        }

        /// <summary>
        /// Sets Mode and m_NewMode together, so matching sees the new mode and
        /// SetConfigurationToXml writes it.
        /// </summary>
        private LayoutConfiguration(LayoutConfiguration c, string newMode)
            : this(c)
        {
            Mode = m_NewMode = newMode;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Compares the platform fields, mode, orientation and element by value. Parent, children,
        /// Needed and the m_New fields are ignored, so a split child that changed only
        /// m_NewPlatform equals its parent, and BuildMatchTree's dictionary and List.Remove both
        /// use this equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            LayoutConfiguration conf = obj as LayoutConfiguration;
            if (conf == null)
                return false;

            return (PlatformOS == null ? conf.PlatformOS == null : PlatformOS.Equals(conf.PlatformOS))
                && (PlatformVersion == null ? conf.PlatformVersion == null : PlatformVersion.Equals(conf.PlatformVersion))
                && (PlatformBoundsName == null ? conf.PlatformBoundsName == null : PlatformBoundsName.Equals(conf.PlatformBoundsName)) && PlatformBounds.Equals(conf.PlatformBounds)
                && (PlatformName == null ? conf.PlatformName == null : PlatformName.Equals(conf.PlatformName))
                && (Mode == null ? conf.Mode == null : Mode.Equals(conf.Mode))
                && (Orientation == null ? conf.Orientation == null : Orientation.Equals(conf.Orientation))
                && (Element == null ? conf.Element == null : Element.Equals(conf.Element));
        }

        /// <summary>
        /// XOR over the same fields as Equals, with 0 for nulls, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (PlatformOS == null ? 0 : PlatformOS.GetHashCode())
                ^ (PlatformVersion == null ? 0 : PlatformVersion.GetHashCode())
                ^ (PlatformBoundsName == null ? 0 : PlatformBoundsName.GetHashCode()) ^ PlatformBounds.GetHashCode()
                ^ (PlatformName == null ? 0 : PlatformName.GetHashCode())
                ^ (Mode == null ? 0 : Mode.GetHashCode())
                ^ (Orientation == null ? 0 : Orientation.GetHashCode())
                ^ (Element == null ? 0 : Element.GetHashCode());
        }

        #endregion

        #region Properties

        /// <summary>
        /// The model of the pattern instance that owns this layout element.
        /// </summary>
        public Jalnora.Architecture.Common.Objects.KBModel Model
        {
            get
            {
                return Element.Instance.Model;
            }
        }

        /// <summary>
        /// Keys are the OS strings used throughout this class, with "All" mapped to the generic
        /// mobile image.
        /// </summary>
        private static IDictionary<string, Image> PlatformIconMap
        {
            get
            {
                if (s_PlatformIconMap == null)
                {
                    s_PlatformIconMap = new Dictionary<string, Image>();
                    s_PlatformIconMap.Add("All", GdiHelper.ToBitmap(Images.MobilePlatforms));
                    s_PlatformIconMap.Add("Android", GdiHelper.ToBitmap(Images.Platform_Android));
                    s_PlatformIconMap.Add("Blackberry", GdiHelper.ToBitmap(Images.Platform_BlackBerry));
                    s_PlatformIconMap.Add("iOS", GdiHelper.ToBitmap(Images.Platform_iOS));
                    s_PlatformIconMap.Add("Win8", GdiHelper.ToBitmap(Images.Platform_W8));
                    s_PlatformIconMap.Add("WinPhone", GdiHelper.ToBitmap(Images.Platform_WinPhone));
                    s_UnknownIcon = GdiHelper.ToBitmap(Images.Platform_Unknown);
                }
                return s_PlatformIconMap;
            }
        }

        /// <summary>
        /// Reads PlatformIconMap before s_UnknownIcon, so the fallback icon is already created when
        /// an OS is missing from the map; a null os throws from Dictionary.TryGetValue.
        /// </summary>
        public static Image GetPlatformIcon(string os)
        {
            Image res;
            if (!PlatformIconMap.TryGetValue(os, out res))
                return s_UnknownIcon;
            return res;
        }

        public static Image GetModeIcon(string mode)
        {
            return PlatformIconMap["All"];
        }

        public static Image GetOrientationIcon(string orientation)
        {
            return PlatformIconMap["All"];
        }

        public Image Icon
        {
            get
            {
                return GetPlatformIcon(PlatformOS);
            }
        }

        /// <summary>
        /// Expands this configuration into child variants. "All" gets one child per known OS that
        /// has a platform definition, and each child is split again. An iOS node whose mode is not
        /// "View" gets View and Edit children for "Any Mode", plus a 7.0 variant when its version
        /// is below 7. Any other OS, and iOS in View mode, stays a leaf.
        /// </summary>
        public void SplitForRowHeightPlatformDefault(PatternInstanceElement platformsDefinitions)
        {
            if (PlatformOS == "All")
            {
                m_Children = new List<LayoutConfiguration>();
                AddChildrenNewPlatformOS(m_Children, this, "Android", platformsDefinitions);
                AddChildrenNewPlatformOS(m_Children, this, "iOS", platformsDefinitions);
                AddChildrenNewPlatformOS(m_Children, this, "Blackberry", platformsDefinitions);
                AddChildrenNewPlatformOS(m_Children, this, "Win8", platformsDefinitions);
                AddChildrenNewPlatformOS(m_Children, this, "WinPhone", platformsDefinitions);
            }
            else if (PlatformOS == "iOS")
            {
                if (Mode != "View")
                {
                    if (Mode == "Any Mode")
                    {
                        m_Children = new List<LayoutConfiguration>();
                        m_Children.Add(new LayoutConfiguration(this, "View"));
                        m_Children.Add(new LayoutConfiguration(this, "Edit"));
                    }

                    // VersionHelper.Compare returns below zero here when PlatformVersion sorts
                    // before "7".
                    if (VersionHelper.Compare(PlatformVersion, "7") < 0)
                    {
                        // m_NewPlatform was copied from this node, so it is cleared; otherwise
                        // SetNewPlatform would keep the old name whenever no bounds match is
                        // found.
                        LayoutConfiguration c = new LayoutConfiguration(this);
                        c.PlatformVersion = "7.0";
                        c.m_NewPlatform = null;
                        c.SetNewPlatform(platformsDefinitions, true);

                        // The 7.0 variant is kept only if it resolves to a different platform
                        // definition than the name this node would use; otherwise it would
                        // duplicate the current layout.
                        if (c.m_NewPlatform != (m_NewPlatform ?? PlatformName))
                        {
                            // Without an Any Mode split, a plain copy of this node stands for the
                            // pre-7 case. For example, iOS "6" in Edit mode gives children [copy,
                            // 7.0], and iOS "6" in Any Mode gives [View, Edit, 7.0].
                            if (m_Children == null)
                            {
                                m_Children = new List<LayoutConfiguration>();
                                m_Children.Add(new LayoutConfiguration(this));
                            }
                            m_Children.Add(c);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks a platform definition for the current PlatformOS. When checkVersion is true,
        /// definitions whose version Compare places below PlatformVersion are skipped. The first
        /// definition with identical bounds wins; otherwise the first definition with the same OS
        /// is the fallback. If no definition has this OS, m_NewPlatform is left as it was.
        /// </summary>
        private void SetNewPlatform(PatternInstanceElement platformsDefinitions, bool checkVersion)
        {
            string anyPlatformOS = null;
            foreach (PatternInstanceElement platformDef in platformsDefinitions.Children)
            {
                string platform = platformDef.Attributes.GetPropertyValue<string>("OS");
                if (platform == PlatformOS)
                {
                    if (checkVersion)
                    {
                        string version = platformDef.Attributes.GetPropertyValue<string>("Version");
                        if (VersionHelper.Compare(PlatformVersion, version) > 0)
                            continue;
                    }
                    string name = platformDef.Attributes.GetPropertyValue<string>("Name");
                    Rectangle bounds = ReadPlatformBounds(platformDef.Attributes);
                    if (bounds == PlatformBounds)
                    {
                        m_NewPlatform = name;
                        break;
                    }
                    else if (anyPlatformOS == null)
                    {
                        anyPlatformOS = name;
                    }
                }
            }

            // Only reached without an exact bounds match; the value stays null when no definition
            // had this OS.
            if (m_NewPlatform == null)
                m_NewPlatform = anyPlatformOS;
        }

        /// <summary>
        /// A child for an OS is kept only when SetNewPlatform found a definition for it, and it is
        /// split recursively, so an iOS child can gain mode and version children of its own.
        /// </summary>
        private static void AddChildrenNewPlatformOS(IList<LayoutConfiguration> children, LayoutConfiguration parent, string newPlatformOS, PatternInstanceElement platformsDefinitions)
        {
            LayoutConfiguration c = new LayoutConfiguration(parent);
            c.PlatformOS = newPlatformOS;
            c.SetNewPlatform(platformsDefinitions, false);
            if (c.m_NewPlatform != null)
            {
                c.SplitForRowHeightPlatformDefault(platformsDefinitions);
                children.Add(c);
            }
        }

        /// <summary>
        /// Depth-first and in child order; inner nodes are never yielded, and the Needed filter
        /// applies only at the leaves.
        /// </summary>
        public IEnumerable<LayoutConfiguration> GetLeafConfigurations(bool onlyNeeded)
        {
            if (m_Children == null || m_Children.Count == 0)
            {
                if (!onlyNeeded || Needed)
                    yield return this;
            } 
            else 
            {
                foreach (LayoutConfiguration child in m_Children)
                {
                    foreach (LayoutConfiguration leaf in child.GetLeafConfigurations(onlyNeeded))
                    {
                        yield return leaf;
                    }
                }
            }
        }

        /// <summary>
        /// Each NoLayoutEditor helper is given this node's value, the other value, the wildcard
        /// where one applies, its flag and the running score by reference. All five must return
        /// true, and the &amp;&amp; chain stops at the first false, giving NO_MATCH. Only the
        /// bounds and version checks receive exactMatch.
        /// </summary>
        private int GetMatch(string platformOS, string platformVersion, Rectangle platformBounds, string mode, string orientation, bool exactMatch)
        {
            int match = COMPATIBLE_MATCH;

            if (NoLayoutEditor.AddMatch(PlatformOS, platformOS, "All", PLATFORM_MATCH, ref match)
                && NoLayoutEditor.AddBoundsMatch(PlatformBounds, platformBounds, SIZE_MATCH, exactMatch, ref match)
                && NoLayoutEditor.AddVersionMatch(PlatformVersion, platformVersion, VERSION_MATCH, exactMatch, ref match)
                && NoLayoutEditor.AddMatch(Mode, mode, "Any Mode", MODE_MATCH, ref match)
                && NoLayoutEditor.AddMatch(Orientation, orientation, "Any Orientation", ORIENTATION_MATCH, ref match))
                return match;
            else
                return NO_MATCH;
        }

        /// <summary>
        /// Checks in non-exact mode and accepts any nonzero score.
        /// </summary>
        public bool IsCompatible(LayoutConfiguration conf)
        {
            return GetMatch(conf.PlatformOS, conf.PlatformVersion, conf.PlatformBounds, conf.Mode, conf.Orientation, false) > NO_MATCH;
        }

        /// <summary>
        /// Picks the best candidate against the given values. Candidates with no match are dropped,
        /// and so are total matches when canBeTotalMatch is false. In exact mode the root's score
        /// ranks first and the candidate's own score breaks ties. A candidate replaces the current
        /// best only when strictly better, so among equals the earliest one wins.
        /// </summary>
        public static LayoutConfiguration GetBestMatch(IEnumerable<LayoutConfiguration> configurations, string platformOS, string platformVersion, Rectangle platformBounds, string mode, string orientation, bool canBeTotalMatch, bool exactMatch)
        {
            LayoutConfiguration bestLayout = null;
            int bestLayoutRootMatch = NO_MATCH;
            int bestLayoutMatch = NO_MATCH;

            foreach (LayoutConfiguration conf in configurations)
            {
                int match = conf.GetMatch(platformOS, platformVersion, platformBounds, mode, orientation, exactMatch);
                if (match == NO_MATCH)
                    continue;

                if (!canBeTotalMatch && match == TOTAL_MATCH)
                    continue;

                int rootMatch = conf.GetRoot().GetMatch(platformOS, platformVersion, platformBounds, mode, orientation, exactMatch);

                if (exactMatch)
                {
                    if (rootMatch < bestLayoutRootMatch)
                        continue;
                    else if (rootMatch == bestLayoutRootMatch && match <= bestLayoutMatch)
                        continue;
                }
                else
                {
                    // Non-exact ranking compares the root scores masked to TOTAL_VER_MATCH: a root
                    // that matched platform, size and version (57) beats one missing version (49),
                    // whatever the versions are.
                    if ((rootMatch & TOTAL_VER_MATCH) < (bestLayoutRootMatch & TOTAL_VER_MATCH))
                        continue;

                    if ((rootMatch & TOTAL_VER_MATCH) == (bestLayoutRootMatch & TOTAL_VER_MATCH))
                    {
                        //Per priority of filters in LayoutEditor: Device > Version > BaseDevice
                        int diffVersion = VersionHelper.Compare(conf.PlatformVersion, bestLayout.PlatformVersion);
                        // On a masked tie, the higher PlatformVersion wins, then the higher full
                        // root score, then the higher own score. For example, a candidate at "7.0"
                        // replaces a best at "6.1", and at equal versions a root score of 63
                        // replaces 57.
                        if ((diffVersion < 0) || ((diffVersion == 0) && ((rootMatch < bestLayoutRootMatch) || ((rootMatch == bestLayoutRootMatch) && (match <= bestLayoutMatch)))))
                            continue;
                    }
                }

                bestLayout = conf;
                bestLayoutRootMatch = rootMatch;
                bestLayoutMatch = match;
            }
            return bestLayout;
        }

        /// <summary>
        /// Walks m_Parent links to the node created by Create, so split children are ranked by
        /// their original configuration.
        /// </summary>
        private LayoutConfiguration GetRoot()
        {
            if (m_Parent != null)
                return m_Parent.GetRoot();

            return this;
        }

        /// <summary>
        /// Returns one height per child row of the table. A row that yields 0 gets the platform
        /// default, which GetControlMinHeight returns when given no element. Nested tables come
        /// back here through GetControlMinHeight.
        /// </summary>
        public int[] GetRowHeightPlatformDefaults(PatternInstanceElement tableElement)
        {
            int[] rowHeightPlatformDefaults = new int[tableElement.Children.Count];
            for (int i = 0; i < rowHeightPlatformDefaults.Length; i++)
            {
                rowHeightPlatformDefaults[i] = GetControlMinHeight(tableElement.Children[i]);
                if (rowHeightPlatformDefaults[i] == 0)
                {
                    rowHeightPlatformDefaults[i] = GetControlMinHeight(null);
                }
            }
            return rowHeightPlatformDefaults;
        }

        /// <summary>
        /// Default minimum height of a control for this configuration. Every mode other than
        /// "Edit", including "Any Mode", counts as view, and labels sit on top by default only on
        /// Android. Containers are reduced to their children, tables may resolve to a pixel height,
        /// and data items may change the label position. Everything else ends at the platform
        /// switch below.
        /// </summary>
        private int GetControlMinHeight(PatternInstanceElement element)
        {
            bool isView = Mode != "Edit";
            bool isLabelTop = PlatformOS == "Android";

            if (element != null)
            {
                if (element.Children.Count > 0)
                {
                    // A grid or group is measured by its first child only, which then goes through
                    // the table and data item checks below.
                    if (element.Type == "LayoutGrid"
                        || element.Type == "LayoutGroup")
                    {
                        //take the first child
                        element = element.Children[0];
                    }
                    else if (element.Type == "LayoutTab")
                    {
                        //take the max height
                        int maxHeight = 0;
                        // Only the first control of each tab page counts, and pages without
                        // children are skipped; with none at all, 0 is returned.
                        foreach (PatternInstanceElement tabPage in element.Children)
                        {
                            if (tabPage.Children.Count > 0)
                            {
                                maxHeight = Math.Max(maxHeight, GetControlMinHeight(tabPage.Children[0]));
                            }
                        }
                        return maxHeight;
                    }
                    else if (element.Type == "LayoutTableRow")
                    {
                        //take the max height
                        int maxHeight = 0;
                        foreach (PatternInstanceElement column in element.Children)
                        {
                            // Columns spanning more than one row are skipped. If no column
                            // qualifies the result is 0, which GetRowHeightPlatformDefaults
                            // replaces with the platform default.
                            int rowSpan = column.Attributes.GetPropertyValue<int>("rowSpan");
                            if (rowSpan == 1 && column.Children.Count > 0)
                                maxHeight = Math.Max(maxHeight, GetControlMinHeight(column.Children[0]));
                        }
                        return maxHeight;
                    }
                }

                if (LayoutReferenceHelper.IsTableElement(element))
                {
                    // Weight heights, and percentage heights where percentages are not allowed,
                    // are rebuilt from the row heights and defaults. If the result is not in
                    // pixels, the platform switch below is used instead.
                    bool noPercentages = Config_NoPercentages(element);
                    ElementStyle tableHeight = element.Attributes.GetPropertyValue<ElementStyle>("height");
                    if (tableHeight.Unit == ElementStyleUnit.Weight 
                        || noPercentages && tableHeight.Unit == ElementStyleUnit.ScreenPercentage)
                    {
                        int[] rowHeightPlatformDefaults = GetRowHeightPlatformDefaults(element);
                        IEnumerable<ElementStyle> rowHeights = RowStyleResolvers.GetRowHeights(element);
                        tableHeight = TableHeightResolvers.GetTableHeight(rowHeights, rowHeightPlatformDefaults, noPercentages);
                        if (tableHeight.Unit == ElementStyleUnit.Pixels)
                            return (int)tableHeight.Value;
                    }
                }
                else if (element.Type == "LayoutDataItem") 
                {
                    string labelPosition = element.Attributes.GetPropertyValue<string>("labelPosition");
                    // Any other or missing labelPosition keeps the platform's default label
                    // placement.
                    switch (labelPosition)
                    {
                        case "Top":
                        case "Bottom":
                            isLabelTop = true;
                            break;
                        case "Left":
                        case "Right":
                        case "None":
                            isLabelTop = false;
                            break;
                    }
                }
            }

            // Each OS picks a height from label placement and mode. For example, Android Edit with
            // labelPosition "Left" gives 50. On iOS below 7, Edit gives 53 and View without top
            // labels 44; from 7 on, mode no longer matters and only a top label gives 53. Unknown
            // OS values, including "All", give 0.
            switch (PlatformOS)
            {
                case "Android":
                    if (isLabelTop)
                        return 64;
                    else if (isView)
                        return 44;
                    else
                        return 50;
                case "iOS":
                    if (VersionHelper.Compare(PlatformVersion, "7") < 0)
                    {
                        if (isLabelTop || !isView)
                            return 53;
                        else
                            return 44;
                    }
                    else if (isLabelTop)
                    {
                        return 53;
                    }
                    else
                    {
                        return 44;
                    }
                case "Blackberry":
                    if (isLabelTop)
                        return 45;
                    else
                        return 35;
                case "Win8":
                    if (isLabelTop)
                        return 64;
                    else if (isView)
                        return 44;
                    else
                        return 50;
                case "WinPhone":
                    if (isLabelTop)
                        return 64;
                    else if (isView)
                        return 44;
                    else
                        return 50;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Always resolves at the root, so every split child writes the root's chosen platform
        /// name, or its PlatformName when none was chosen, and never its own m_NewPlatform.
        /// </summary>
        private string PlatformNameToXml
        {
            get
            {
                if (m_Parent != null)
                    return m_Parent.PlatformNameToXml;
                return m_NewPlatform != null ? m_NewPlatform : PlatformName;
            }
        }

        /// <summary>
        /// Writes platform, mode and orientation, preferring the overridden mode and orientation.
        /// When addOS is true, the OS attribute is added only for split children with a concrete
        /// OS, which tells apart children that share the root's platform name.
        /// </summary>
        public void SetConfigurationToXml(XmlElement xmlElement, bool addOS)
        {
            xmlElement.SetAttribute("Platform", PlatformNameToXml);
            xmlElement.SetAttribute("Type", m_NewMode != null ? m_NewMode : Mode);
            xmlElement.SetAttribute("Orientation", m_NewOrientation != null ? m_NewOrientation : Orientation);

            if (addOS && !string.IsNullOrEmpty(PlatformOS) && PlatformOS != "All" && m_Parent != null)
                xmlElement.SetAttribute("OS", PlatformOS);
        }

        /// <summary>
        /// An empty Platform attribute is treated as "Any Platform". A definition found by that
        /// name supplies OS, version and bounds; otherwise the wildcard constructor is used, so a
        /// configuration is returned in both cases.
        /// </summary>
        private static LayoutConfiguration Create(PatternSettingsPart settings, PatternInstanceElement layoutElement)
        {
            string platformName = layoutElement.Attributes.GetPropertyValue<string>("Platform");
            if (string.IsNullOrEmpty(platformName))
                platformName = "Any Platform";
            PatternInstanceElement platformDefinition = settings.SelectSingleElement(string.Format("/Config/Platforms/Platform[@Name='{0}']", platformName));
            if (platformDefinition == null)
            {
                return new LayoutConfiguration(layoutElement, platformName);
            }
            else
            {
                return new LayoutConfiguration(layoutElement, platformDefinition);
            }
        }

        /// <summary>
        /// Results are cached per panel element under a fixed key and returned as-is on later
        /// calls, so the same dictionary instance is shared. Settings are resolved from the model
        /// only on a cache miss, and only children of type "Layout" are included, keyed by their
        /// element.
        /// </summary>
        public static IDictionary<PatternInstanceElement, LayoutConfiguration> CollectLayoutConfigurations(PatternSettingsPart settings, PatternInstanceElement panelElement)
        {
            IDictionary<PatternInstanceElement, LayoutConfiguration> layoutConfigurations;

            if (ScopedValuesCache.TryGetValue(panelElement, "CollectLayoutConfigurations", out layoutConfigurations))
                return layoutConfigurations;

            if (settings == null)
                settings = PatternSettings.Get(panelElement.Instance.Model, WorkWithDevicesPattern.Definition).PatternPart;

            layoutConfigurations = new Dictionary<PatternInstanceElement, LayoutConfiguration>();

            foreach (PatternInstanceElement layoutElement in panelElement.Children.Where(e => e.Type == "Layout"))
            {
                LayoutConfiguration c = Create(settings, layoutElement);
                if (c != null)
                    layoutConfigurations.Add(layoutElement, c);
            }

            ScopedValuesCache.SetValue(panelElement, "CollectLayoutConfigurations", layoutConfigurations);
            return layoutConfigurations;
        }

        /// <summary>
        /// Not cached. A wildcard "All" OS is replaced by the layout's main platform OS, or by
        /// "Android" when there is none, so the height switch in GetControlMinHeight gets a
        /// concrete OS.
        /// </summary>
        public static LayoutConfiguration CreateForPlatformDefault(PatternSettingsPart settings, PatternInstanceElement layoutElement)
        {
            if (settings == null)
                settings = PatternSettings.Get(layoutElement.Instance.Model, WorkWithDevicesPattern.Definition).PatternPart;

            LayoutConfiguration conf = Create(settings, layoutElement);
            if (conf.PlatformOS == "All")
            {
                conf.PlatformOS = LayoutReferenceHelper.GetMainPlatformOS(layoutElement);
                if (conf.PlatformOS == null)
                    conf.PlatformOS = "Android";
            }
            return conf;
        }

        #endregion

        /// <summary>
        /// Ranks the candidates against this configuration's own platform, version, bounds, mode
        /// and orientation.
        /// </summary>
        public LayoutConfiguration GetBestMatch(IEnumerable<LayoutConfiguration> configurations, bool canBeTotalMatch, bool exactMatch)
        {
            return GetBestMatch(configurations, this.PlatformOS, this.PlatformVersion, this.PlatformBounds, this.Mode, this.Orientation, canBeTotalMatch, exactMatch);
        }

        /// <summary>
        /// Links each configuration to its best non-exact, non-total match among the others, which
        /// becomes its parent; configurations with no such match become roots. Tree nodes are
        /// created on first sight in treeMap, so a parent's node may exist before its own iteration
        /// fills in its place.
        /// </summary>
        public static IList<Tree<LayoutConfiguration>> BuildMatchTree(IEnumerable<LayoutConfiguration> configurations)
        {
            List<LayoutConfiguration> fullList = new List<LayoutConfiguration>(configurations);
            Dictionary<LayoutConfiguration, Tree<LayoutConfiguration>> treeMap = new Dictionary<LayoutConfiguration, Tree<LayoutConfiguration>>();
            List<Tree<LayoutConfiguration>> treeRoots = new List<Tree<LayoutConfiguration>>();

            foreach (LayoutConfiguration c in configurations)
            {
                Tree<LayoutConfiguration> tree;
                if (!treeMap.TryGetValue(c, out tree))
                    treeMap[c] = tree = new Tree<LayoutConfiguration>(c);

                // List.Remove drops the first element equal by Equals, and the item is re-added at
                // the end. The order of fullList therefore shifts between iterations, and
                // GetBestMatch keeps the first of equally ranked candidates.
                fullList.Remove(c);
                LayoutConfiguration partialMatch = c.GetBestMatch(fullList, false, false);
                fullList.Add(c);
                if (partialMatch == null)
                {
                    treeRoots.Add(tree);
                    continue;
                }

                Tree<LayoutConfiguration> parentTree;
                if (!treeMap.TryGetValue(partialMatch, out parentTree))
                    treeMap[partialMatch] = parentTree = new Tree<LayoutConfiguration>(partialMatch);

                if (parentTree.Children == null)
                    parentTree.Children = new List<Tree<LayoutConfiguration>>();

                parentTree.Children.Add(tree);
            }

            return treeRoots;
        }

        /// <summary>
        /// Overridden values replace the originals in parentheses; for example, Any Mode split into
        /// View shows "(View)" as the mode.
        /// </summary>
        public override string ToString()
        {
            Func<string, string, string> rep = (v, n) => n != null ? "(" + n + ")" : v;

            return string.Format("{0}, {1}, {2}", rep(PlatformName, m_NewPlatform), rep(Mode, m_NewMode), rep(Orientation, m_NewOrientation));
        }

        /// <summary>
        /// True only on iOS for a table whose parent is a LayoutGrid with no ControlType set;
        /// GetControlMinHeight then treats screen-percentage heights as needing resolution.
        /// </summary>
        public bool Config_NoPercentages(PatternInstanceElement tableElement)
        {
            if (tableElement != null && tableElement.Parent != null)
            {
                if (tableElement.Parent.Type == "LayoutGrid" && PlatformOS == "iOS")
                {
                    object type = tableElement.Parent.Attributes.GetPropertyValue("ControlType");
                    return (type == null || string.IsNullOrEmpty(type.ToString()));
                }
            }
            return false;
        }
        /// <summary>
        /// Builds the message for the table named by its controlName attribute.
        /// </summary>
        public string Config_NoPercentages_Message(PatternInstanceElement tableElement)
        {
            string tableName = tableElement.Attributes.GetPropertyValue<string>("controlName");
            return Messages.FormatNotSupportPercentageInTableGrid(tableName);
        }
    }
}
