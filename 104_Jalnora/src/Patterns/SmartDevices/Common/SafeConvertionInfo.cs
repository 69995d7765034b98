/*
 * Keeps per-thread cached level and panel parameter data, parsed from pattern instance XML
 * documents and keyed by instance name. Start raises a per-thread nesting counter and parses a
 * document the first time its name is seen. End lowers the counter and drops all of the thread's
 * state once it reaches zero, so Start and End must be paired on the same thread. The three public
 * lookups use the cache when the instance name is present. Otherwise they read the instance's
 * pattern part directly, following the same rules.
 */
using Jalnora.Packages.Patterns.Objects;
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers.Navigation;
using Jalnora.Architecture.Common;
using Jalnora.Common;
using System.Xml;
using Jalnora.Udm.Framework;
using System.Threading;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.AST;
using Jalnora.Architecture.Language.Services;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;

namespace Jalnora.Patterns.SmartDevices.Common
{
    public class SafeConvertionInfo
    {
        const string LEVEL_NAME = "name";
        const string LEVEL_LIST = "list";
        const string LEVEL_DETAIL = "detail";
        const string PANEL_PARAMETERS = "parameters";
        const string PANEL_PARAMETER = "parameter";
        const string PANEL_PARAMETER_NAME = "name";
        const string INSTANCE_LEVEL = "level";
        const string TYPE_LEVEL = "Level";

        /// <summary>
        /// Nesting depth of Start calls on this thread; End discards the thread's state at zero or
        /// below.
        /// </summary>
        private int ConvertionCount;

        /// <summary>
        /// Parsed view of one instance document: its levels in document order, each with its list
        /// and detail parameter names.
        /// </summary>
        class WWD_Info
        {
            class LevelInfo
            {
                public string Name;
                public IList<string> ListParamNames;
                public IList<string> DetailParamNames;

                /// <summary>
                /// A panel missing from the level leaves its list null, while a present panel with
                /// no parameters gives an empty list. GetFirstPanel relies on that difference.
                /// </summary>
                public LevelInfo(XmlElement level)
                {
                    Name = level.GetAttribute(LEVEL_NAME);
                    LoadParamNames(level.SelectSingleNode(LEVEL_LIST), ref ListParamNames);
                    LoadParamNames(level.SelectSingleNode(LEVEL_DETAIL), ref DetailParamNames);
                }

                private void LoadParamNames(XmlNode panelNode, ref IList<string> paramNames)
                {
                    if (panelNode != null)
                    {
                        paramNames = new List<string>();
                        string name;
                        foreach (XmlElement title in panelNode.SelectNodes("parameters/parameter"))
                        {
                            name = title.GetAttribute(PANEL_PARAMETER_NAME);
                            paramNames.Add(name);
                        }
                    }
                }
            }

            IList<LevelInfo> m_Levels;
            internal WWD_Info(XmlDocument document)
            {
                m_Levels = new List<LevelInfo>();
                // Only level elements directly under the root "instance" element are read.
                foreach (XmlElement level in document.SelectNodes("/instance/" + INSTANCE_LEVEL))
                {
                    m_Levels.Add(new LevelInfo(level));
                }
            }

            internal string GetFirstLevelName()
            {
                if (m_Levels.Count > 0)
                {
                    return m_Levels[0].Name;
                }
                return null;
            }

            /// <summary>
            /// The first level with any panel wins, and in that level a list panel is preferred
            /// over a detail panel. Example: level "Customer" with both gives "Customer.List";
            /// levels with neither panel are passed over.
            /// </summary>
            internal string GetFirstPanel()
            {
                foreach (LevelInfo level in m_Levels)
                {
                    if (level.ListParamNames != null)
                    {
                        return string.Format("{0}.List", level.Name);
                    }
                    else if (level.DetailParamNames != null)
                    {
                        return string.Format("{0}.Detail", level.Name);
                    }
                }
                return null;
            }

            /// <summary>
            /// Expects identifier like {"Customer","Detail"}; both the panel part and the level
            /// name are matched case-insensitively. Names are appended, not replaced. Fewer than
            /// two parts, another panel name, or a matching level without that panel adds nothing.
            /// The search stops at the first level with a matching name.
            /// </summary>
            internal void GetParameterNames(string[] identifier, IList<string> paramNames)
            {
                if (identifier.Length >= 2)
                {
                    string panelName = identifier[1].ToLower();
                    bool isList = panelName == LEVEL_LIST;
                    if (isList || panelName == LEVEL_DETAIL)
                    {
                        string levelName = identifier[0];
                        IList<string> myParamNames;
                        foreach (LevelInfo level in m_Levels)
                        {
                            if (string.Compare(level.Name, levelName, true) == 0)
                            {
                                myParamNames = (isList ? level.ListParamNames : level.DetailParamNames);
                                if (myParamNames == null)
                                    break;

                                foreach (string paramName in myParamNames)
                                {
                                    paramNames.Add(paramName);
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first document cached for a name stays until the thread's state is dropped; later
        /// Starts with the same name do not replace it.
        /// </summary>
        IDictionary<string, WWD_Info> Cache = new Dictionary<string, WWD_Info>();

        /// <summary>
        /// Keyed by managed thread id and locked only for dictionary access. Each
        /// SafeConvertionInfo is used solely by its own thread.
        /// </summary>
        private static IDictionary<int, SafeConvertionInfo> s_Info = new Dictionary<int, SafeConvertionInfo>();

        /// <summary>
        /// Creates the thread's entry on demand. A lookup made outside Start/End also leaves an
        /// empty entry behind, and it stays until End runs on that thread.
        /// </summary>
        private static SafeConvertionInfo Get()
        {
            SafeConvertionInfo convInfo;
            int crtThread = Thread.CurrentThread.ManagedThreadId;
            lock (s_Info)
            {
                if (!s_Info.TryGetValue(crtThread, out convInfo))
                {
                    convInfo = new SafeConvertionInfo();
                    s_Info.Add(crtThread, convInfo);
                }
            }
            return convInfo;
        }

        public static void Start(PatternBaseData instance, XmlDocument document)
        {
            SafeConvertionInfo convInfo = Get();
            convInfo.ConvertionCount++;
            if (!convInfo.Cache.ContainsKey(instance.Name))
            {
                convInfo.Cache.Add(instance.Name, new WWD_Info(document));
            }
        }

        public static void End()
        {
            SafeConvertionInfo convInfo = Get();
            convInfo.ConvertionCount--;
            // Uses <= rather than == so an End without a matching Start also clears the entry.
            if (convInfo.ConvertionCount <= 0)
            {
                lock (s_Info)
                {
                    s_Info.Remove(Thread.CurrentThread.ManagedThreadId);
                }
            }
        }

        private static WWD_Info GetInfo(string name)
        {
            WWD_Info info;
            SafeConvertionInfo convInfo = Get();
            if (convInfo.Cache.TryGetValue(name, out info))
            {
                return info;
            }
            return null;
        }

        public static void GetParameterNames(PatternInstance callWWD, string[] identifier, IList<string> paramNames)
        {
            WWD_Info info = GetInfo(callWWD.Name);
            if (info != null)
            {
                info.GetParameterNames(identifier, paramNames);
            }
            else
            {
                // Without cached data, only the first signature's parameters are used, and only
                // when the instance accepts the identifier.
                if (callWWD.IsValidIdentifier(identifier))
                {
                    foreach (var sig in callWWD.GetSignatures(identifier))
                    {
                        foreach (var p in sig.Data.GetParameters())
                        {
                            paramNames.Add(p.Name);
                        }
                        break;
                    }
                }
            }
        }

        public static string GetFirstPanel(PatternInstance callWWD)
        {
            WWD_Info info = GetInfo(callWWD.Name);
            if (info != null)
            {
                return info.GetFirstPanel();
            }
            else
            {
                // Same choice as the cached path, on the element tree: "Level" children in order,
                // list before detail.
                PatternInstanceElement root = callWWD.PatternPart.RootElement;
                
                string levelName;
                PatternInstanceElement listPanel;
                PatternInstanceElement detailPanel;
                foreach (PatternInstanceElement level in root.Children)
                {
                    if (level.Type == TYPE_LEVEL)
                    {
                        levelName = level.Attributes.GetPropertyValue<string>(LEVEL_NAME);
                        listPanel = level.SelectSingleElement(LEVEL_LIST);
                        if (listPanel != null)
                        {
                            return string.Format("{0}.List", levelName);
                        }
                        detailPanel = level.SelectSingleElement(LEVEL_DETAIL);
                        if (detailPanel != null)
                        {
                            return string.Format("{0}.Detail", levelName);
                        }
                    }
                }
            }
            return null;
        }

        public static string GetFirstLevelName(PatternInstance wwdObj)
        {
            WWD_Info info = GetInfo(wwdObj.Name);
            if (info != null)
            {
                return info.GetFirstLevelName();
            }
            else
            {
                // Takes the first "level" element under the root, or null if there is none.
                PatternInstanceElement level = wwdObj.PatternPart.RootElement.SelectSingleElement(INSTANCE_LEVEL);
                if (level != null)
                {
                    return level.Attributes.GetPropertyValue<string>(LEVEL_NAME);
                }
            }
            return null;
        }
    }
}
