/*
 * Wraps a Work With for Devices pattern instance as a small tree of wrappers: levels, each with
 * one list and one detail, and lists with their layouts. The constructor builds a
 * WorkWithDevicesInstance from the pattern instance, the wrappers read from it, and SaveToPattern
 * writes it back to the pattern object. The list, detail and layout wrappers report a missing
 * element through IsNull. Icon paths for all of them come from the shared GetIconPath, keyed by
 * the element kind name.
 */
using System;
using System.Collections.Generic;

using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices;
using System.IO;

namespace CaldaTro.WebIdeProxy.Objects.Patterns
{
	///<summary>
	///Work with for Devices pattern type
	///</summary>
	public class GxWorkWithDevices
	{
        /// <summary>
        /// Null when the wrapped KB object is not a PatternInstance; IsNull checks this field.
        /// </summary>
        private PatternInstance m_pattern;
        private GxPatternInstance m_gxPattern;
        private WorkWithDevicesInstance m_wwInstance;

        public GxWorkWithDevices() { }

        public static GxWorkWithDevices CreateWrapper(GxPatternInstance instance)
        {
            return new GxWorkWithDevices(instance);
        }

        private GxWorkWithDevices(GxPatternInstance pattern)
        {
            m_gxPattern = pattern;
            m_pattern = pattern.InnerKBObject as PatternInstance;
            // Levels and element wrappers read from this instance, not from m_pattern directly;
            // only SaveToPattern writes it back.
            m_wwInstance = new WorkWithDevicesInstance(m_pattern);
        }

        internal WorkWithDevicesInstance WWInstance
        {
            get { return m_wwInstance; }
        }

        public GxTransaction BC
        {
            get
            {
                // Always null here.
                return null;
            }
        }

        public bool IsNull
        {
            get { return m_pattern == null; }
        }

        public void SaveToPattern()
        {
            // The target is read again from m_gxPattern.InnerKBObject at save time rather than
            // taken from m_pattern.
            m_wwInstance.SaveTo(m_gxPattern.InnerKBObject as PatternInstance);
        }

        public List<GxWWLevel> Levels
        {
            get
            {
                // New wrappers are built on every read, in the order of m_wwInstance.Levels.
                List<GxWWLevel> levelsList = new List<GxWWLevel>();
                foreach (LevelElement element in m_wwInstance.Levels)
                {
                    levelsList.Add(new GxWWLevel(element));
                }
                return levelsList;
            }
        }

        public GxWWLevel GetLevel(string name)
        {
            // Uses an exact, case-sensitive name match and the first match wins. With no match, an
            // empty GxWWLevel with no wrapped level is returned instead of null.
            foreach (LevelElement element in m_wwInstance.Levels)
            {
                if (element.Name == name)
                    return new GxWWLevel(element);
            }

            return new GxWWLevel();
        }

        internal static string GetIconPath(string elementName)
        {
            // Relative path: BinElderen/Packages/Patterns, then the folder name of the pattern
            // definition, then the icon file. The platform separator is used only before the file,
            // so Dir and x.png give "BinElderen/Packages/Patterns/Dir\x.png" on Windows.
            return "BinElderen/Packages/Patterns/" + Path.GetFileName(WorkWithDevicesPattern.Definition.DefinitionBasePath) + System.IO.Path.DirectorySeparatorChar + WorkWithDevicesPattern.Definition.InstanceSpecification.FindSpecificationType(elementName).IconFilename;
        }
    }

	///<summary>
	///Work with for Devices Level
	///</summary>
	public class GxWWLevel
	{
        private LevelElement m_level;

        private GxWWList m_list;
        private GxWWDetail m_detail;

        public GxWWLevel() { }
        internal GxWWLevel(LevelElement level)
        {
            m_level = level;
            // List and detail wrappers are created at once. A level without a list or detail gets
            // wrappers whose IsNull is true.
            m_list = new GxWWList(level.List);
            m_detail = new GxWWDetail(level.Detail); 
        }

        public string Text
        {
            get { return m_level.Description; }
        }

        public GxWWDetail Detail
        {
            get { return m_detail; }
        }

        public GxWWList List
        {
            get { return m_list; }
        }

        public string InternalPath
        {
            get { return m_level.InternalPath; }
        }

        public string IconPath
        {
            // Each element kind passes its own name to GetIconPath, so the icon comes from that
            // kind's specification type.
            get { return GxWorkWithDevices.GetIconPath("Level"); }
        }
    }

	///<summary>
	///Work with for Devices List
	///</summary>
	public class GxWWList
	{
        private ListElement m_list;

        private List<GxWWLayout> m_layouts = new List<GxWWLayout>();

        public GxWWList() { }
        internal GxWWList(ListElement list)
        {
            m_list = list;
            // Layouts are wrapped once, at construction. With no list, the collection stays empty
            // rather than null.
            if (!IsNull)
            {
                foreach (LayoutElement layout in m_list.Layouts)
                {
                    m_layouts.Add(new GxWWLayout(layout));
                }
            }
        }

        public string InternalPath
        {
            get { return m_list.InternalPath; }
        }

        public bool IsNull
        {
            get { return m_list == null; }
        }

        public string IconPath
        {
            get { return GxWorkWithDevices.GetIconPath("List"); }
        }

        public List<GxWWLayout> Layouts
        {
            // Returns the same list instance each time, so changes a caller makes to it persist in
            // this wrapper.
            get { return m_layouts; }
        }
    }

	///<summary>
	///Work with for Devices Detail
	///</summary>
	public class GxWWDetail
	{
        DetailElement m_detail;

        public GxWWDetail() { }
        internal GxWWDetail(DetailElement detail)
        {
            m_detail = detail;
        }

        public string InternalPath
        {
            get { return m_detail.InternalPath; }
        }

        public bool IsNull
        {
            get { return m_detail == null; }
        }

        public string IconPath
        {
            get { return GxWorkWithDevices.GetIconPath("Detail"); }
        }
    }

	///<summary>
	///Work with for Devices Layout
	///</summary>
	public class GxWWLayout
	{
        private LayoutElement m_layout;

        public GxWWLayout() { }
        internal GxWWLayout(LayoutElement layout)
        {
            m_layout = layout;
        }

        public bool IsNull
        {
            get { return m_layout == null; }
        }

        public string InternalPath
        {
            get { return m_layout.InternalPath; }
        }

        public string IconPath
        {
            get { return GxWorkWithDevices.GetIconPath("Layout"); }
        }

        public string Text
        {
            // The layout's Type value is what is shown as its text.
            get { return m_layout.Type; }
        }
    }
}
