/*
 * Holds the work-with pattern settings of a model as a tree of section elements (template,
 * objects, theme, labels, grid, master pages, standard actions, context variables, security), each
 * pointing back to this root. Get caches one instance per model under a model property and
 * rebuilds it whenever the stored PatternSettings version changes. LoadFrom and SaveTo map the
 * sections to and from the children of a "Config" pattern instance element. GetElement resolves a
 * pattern instance element's internal path, such as "/Config/Context/ContextVariable[2]", to the
 * matching object in this tree by walking it one path segment at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
    /// <summary>
    /// The root of the settings tree: IWorkWithSettingsElement.Parent returns null and Settings
    /// returns this instance.
    /// </summary>
    public class WorkWithSettings : IWorkWithSettingsElement
    {
        private int m_VersionId;
        private readonly KBModel m_Model;

        /// <summary>
        /// The cache key includes the pattern definition name, for example
        /// "Model::&lt;name&gt;::Settings".
        /// </summary>
        private static string MODEL_CACHE_PROPERTY
        {
            get { return string.Format("Model::{0}::Settings", WorkWithPattern.Definition.Name); }
        }

		/// <summary>
		/// A cached instance is reused only while its VersionId equals the current settings
		/// version; otherwise a new one is loaded from the settings, stamped with that version, and
		/// stored back on the model.
		/// </summary>
		public static WorkWithSettings Get(KBModel model)
		{
            PatternSettings settings = PatternSettings.Get(model, WorkWithPattern.Definition);
            WorkWithSettings result = model.GetPropertyValue<WorkWithSettings>(MODEL_CACHE_PROPERTY);
            if (result == null || result.VersionId != settings.VersionId)
            {
                result = new WorkWithSettings(settings);
                result.VersionId = settings.VersionId;
                model.SilentSetPropertyValue(MODEL_CACHE_PROPERTY, result);
            }
            return result;
            
		}

        /// <summary>
        /// Drops the cached instance so the next Get call rebuilds it from the stored settings.
        /// </summary>
        internal static void ResetCache(KBModel model)
        {
            model.ResetProperty(MODEL_CACHE_PROPERTY);
        }

        internal int VersionId
        {
            get { return m_VersionId; }
            private set { m_VersionId = value; }
        }

        public WorkWithSettings(KBModel model)
		{
            m_Model = model;
			Initialize();
		}

		public WorkWithSettings(PatternSettings settings) :
			this(settings.Model)
		{
			LoadFrom(settings);
		}

		/// <summary>
		/// Replaces every section with a new empty element parented to this root, discarding
		/// earlier state; the constructor, LoadFrom(PatternSettings) and
		/// LoadFrom(PatternInstanceElement) all call it.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_Template = new SettingsTemplateElement();
			m_Template.Parent = this;

			m_Objects = new SettingsObjectsElement();
			m_Objects.Parent = this;

			m_Theme = new SettingsThemeElement();
			m_Theme.Parent = this;

			m_Labels = new SettingsLabelsElement();
			m_Labels.Parent = this;

			m_Grid = new SettingsGridElement();
			m_Grid.Parent = this;

			m_MasterPages = new SettingsMasterPagesElement();
			m_MasterPages.Parent = this;

			m_StandardActions = new SettingsStandardActionsElement();
			m_StandardActions.Parent = this;

			m_Context = new SettingsContextElement();
            m_Context.Parent = this;
			// Only the Context section is given an element name here.
			m_Context.ElementName = "Context";

            m_Security = new SettingsSecurityElement();
            m_Security.Parent = this;
		}

        public KBModel Model
        {
            get { return m_Model; }
        }

        WorkWithSettings IWorkWithSettingsElement.Settings
        {
            get { return this; }
        }

        IWorkWithSettingsElement IWorkWithSettingsElement.Parent
        {
            get { return null; }
        }

        protected string m_ElementName;
        internal string ElementName
        {
            get { return m_ElementName; }
        }

		private SettingsTemplateElement m_Template;
		public SettingsTemplateElement Template
		{
			get
			{
				return m_Template;
			}

			// Each section setter rejects null and re-parents the new element to this root;
			// Context has no setter and is filled only through Add.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_Template = value;
				m_Template.Parent = this;
			}
		}

		private SettingsObjectsElement m_Objects;
		public SettingsObjectsElement Objects
		{
			get
			{
				return m_Objects;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_Objects = value;
				m_Objects.Parent = this;
			}
		}

		private SettingsThemeElement m_Theme;
		public SettingsThemeElement Theme
		{
			get
			{
				return m_Theme;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_Theme = value;
				m_Theme.Parent = this;
			}
		}

		private SettingsLabelsElement m_Labels;
		public SettingsLabelsElement Labels
		{
			get
			{
				return m_Labels;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_Labels = value;
				m_Labels.Parent = this;
			}
		}

		private SettingsGridElement m_Grid;
		public SettingsGridElement Grid
		{
			get
			{
				return m_Grid;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_Grid = value;
				m_Grid.Parent = this;
			}
		}

		private SettingsMasterPagesElement m_MasterPages;
		public SettingsMasterPagesElement MasterPages
		{
			get
			{
				return m_MasterPages;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_MasterPages = value;
				m_MasterPages.Parent = this;
			}
		}

		private SettingsStandardActionsElement m_StandardActions;
		public SettingsStandardActionsElement StandardActions
		{
			get
			{
				return m_StandardActions;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_StandardActions = value;
				m_StandardActions.Parent = this;
			}
		}

		private SettingsContextElement m_Context;
		public SettingsContextElement Context
		{
			get
			{
				return m_Context;
			}
		}

        private SettingsSecurityElement m_Security;
        public SettingsSecurityElement Security
        {
            get
            {
                return m_Security;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                m_Security = value;
                m_Security.Parent = this;
            }
        }

		/// <summary>
		/// Both overloads append the new variable to Context and return it so the caller can fill
		/// it in.
		/// </summary>
		public SettingsContextVariableElement AddContextVariable()
		{
			SettingsContextVariableElement element = new SettingsContextVariableElement();
			m_Context.Add(element);
			return element;
		}

		public SettingsContextVariableElement AddContextVariable(string name)
		{
			SettingsContextVariableElement element = new SettingsContextVariableElement(name);
			m_Context.Add(element);
			return element;
		}

		/// <summary>
		/// Returns the first variable whose Name equals the given name by case-sensitive
		/// comparison.
		/// </summary>
		public SettingsContextVariableElement FindContextVariable(string name)
		{
			return Context.Find(delegate(SettingsContextVariableElement contextVariableElement)
			{
				return contextVariableElement.Name == name;
			});
		}

		private void LoadFrom(PatternSettings settings)
		{
			Initialize();
			LoadFrom(settings.PatternPart.RootElement);
		}

		public void SaveTo(PatternSettings settings)
		{
			SaveTo(settings.PatternPart.RootElement);
		}

        private string m_InternalPath;
        public string InternalPath
		{
            get { return m_InternalPath; }
            internal set { m_InternalPath = value; }
		}

        /// <summary>
        /// Requires an element of type "Config"; InternalPath is recorded first so GetElement
        /// callers can match later paths against it.
        /// </summary>
        internal void LoadFrom(PatternInstanceElement element)
        {
            InternalPath = element.InternalPath;
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            if (element.Type != "Config")
            {
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Config"));
            }
            // Resetting first means sections absent from the element keep empty defaults, and
            // child names not listed in the switch are ignored.
            Initialize();
            m_ElementName = element.Name;
            foreach (PatternInstanceElement childElement in element.Children)
            {
                switch (childElement.Name)
                {
                    case "Template":
                        SettingsTemplateElement template = new SettingsTemplateElement();
                        template.LoadFrom(childElement);
                        Template = template;
                        break;
                    case "Objects":
                        SettingsObjectsElement objects = new SettingsObjectsElement();
                        objects.LoadFrom(childElement);
                        Objects = objects;
                        break;
                    case "Theme":
                        SettingsThemeElement theme = new SettingsThemeElement();
                        theme.LoadFrom(childElement);
                        Theme = theme;
                        break;
                    case "Labels":
                        SettingsLabelsElement labels = new SettingsLabelsElement();
                        labels.LoadFrom(childElement);
                        Labels = labels;
                        break;
                    case "Grid":
                        SettingsGridElement grid = new SettingsGridElement();
                        grid.LoadFrom(childElement);
                        Grid = grid;
                        break;
                    case "MasterPages":
                        SettingsMasterPagesElement masterPages = new SettingsMasterPagesElement();
                        masterPages.LoadFrom(childElement);
                        MasterPages = masterPages;
                        break;
                    case "StandardActions":
                        SettingsStandardActionsElement standardActions = new SettingsStandardActionsElement();
                        standardActions.LoadFrom(childElement);
                        StandardActions = standardActions;
                        break;
                    // Every child of "Context" is loaded as a variable and appended in document
                    // order, whatever its name; that order is what the 1-based path index in
                    // GetElement refers to.
                    case "Context":
                        foreach (PatternInstanceElement contextVarElement in childElement.Children)
                        {
                            SettingsContextVariableElement contextVar = new SettingsContextVariableElement();
                            contextVar.LoadFrom(contextVarElement);
                            Context.Add(contextVar);
                        }
                        break;
                    case "Security":
                        SettingsSecurityElement security = new SettingsSecurityElement();
                        security.LoadFrom(childElement);
                        Security = security;
                        break;
                }
            }
        }

		/// <summary>
		/// Writes each non-null section into the child of the same name, after
		/// element.Initialize().
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "Config")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Config"));
			}
			element.Initialize();
            if (m_Template != null)
			{
                PatternInstanceElement childElement = element.Children["Template"];
                m_Template.SaveTo(childElement);
			}
			if (m_Objects != null)
			{
                PatternInstanceElement childElement = element.Children["Objects"];
                m_Objects.SaveTo(childElement);
			}
			if (m_Theme != null)
			{
                PatternInstanceElement childElement = element.Children["Theme"];
                m_Theme.SaveTo(childElement);
			}
			if (m_Labels != null)
			{
                PatternInstanceElement childElement = element.Children["Labels"];
                m_Labels.SaveTo(childElement);
			}
			if (m_Grid != null)
			{
                PatternInstanceElement childElement = element.Children["Grid"];
                m_Grid.SaveTo(childElement);
			}
			if (m_MasterPages != null)
			{
                PatternInstanceElement childElement = element.Children["MasterPages"];
                m_MasterPages.SaveTo(childElement);
			}
			if (m_StandardActions != null)
			{
                PatternInstanceElement childElement = element.Children["StandardActions"];
                m_StandardActions.SaveTo(childElement);
			}
            // A new "ContextVariable" child is added per variable, in Context order, so a later
            // GetElement index matches the position in Context.
            if (m_Context != null)
			{
				foreach (SettingsContextVariableElement contextVar in Context)
				{
					PatternInstanceElement contextVarElement = element.Children["Context"].Children.AddNewElement("ContextVariable"); 
					contextVar.SaveTo(contextVarElement);
				}
			}
            if (m_Security != null)
            {
                PatternInstanceElement childElement = element.Children["Security"];
                m_Security.SaveTo(childElement);
            }
            // After saving, InternalPath follows the target element, and the
            // "PatternInstanceElementIsSerializing" attribute is reset on it.
            this.InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
        }

        /// <summary>
        /// Writes an attribute only when it is not marked as its default and the value is non-null.
        /// </summary>
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
            {
                element.Attributes.SilentSetPropertyValue(attName, attValue);
            }
        }

		/// <summary>
		/// Starts from a fresh instance on the same model, then replaces each section with a clone
		/// of this one.
		/// </summary>
		public WorkWithSettings Clone()
		{
			WorkWithSettings result = new WorkWithSettings(this.Model);

			result.Template = Template.Clone();
			result.Objects = Objects.Clone();
			result.Theme = Theme.Clone();
			result.Labels = Labels.Clone();
			result.Grid = Grid.Clone();
			result.MasterPages = MasterPages.Clone();
			result.StandardActions = StandardActions.Clone();

			// The fresh Context is empty, so the cloned variables appear in the same order as in
			// this instance.
			foreach (SettingsContextVariableElement contextVar in Context)
			{
				result.Context.Add(contextVar.Clone());
			}

            result.Security = Security.Clone();

			return result;
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Splits one path segment into a word name and an optional bracketed numeric index, as in
		/// "ContextVariable[3]".
		/// </summary>
		private static Regex ms_Regex = new Regex(@"(?<name>\w*)(\[(?<index>[0-9]+)\])?");

		/// <summary>
		/// Returns null when the path leads to a missing section or an out-of-range variable, and
		/// throws when the path does not start with "Config" or resolves to an object of a
		/// different type than TElement.
		/// </summary>
		public TElement GetElement<TElement>(PatternInstanceElement element) where TElement: class
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
            }

            string elementInternalPath = element.InternalPath;
            // Example: "/Config/Context/ContextVariable[2]" gives ["Config", "Context",
            // "ContextVariable[2]"]; empty entries from leading or doubled slashes are dropped.
            List<string> pathItems = new List<string>(elementInternalPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
			if (pathItems.Count < 1 || pathItems[0] != "Config")
			{
				throw new PatternInstanceException(string.Format("Element with path {0} not found in settings", element.Path));
			}
			// The "Config" segment names this root, so it is removed before the walk.
			pathItems.RemoveAt(0);
			object result = GetElement(pathItems);
			if (result != null && !(result is TElement))
			{
				throw new PatternInstanceException(string.Format("Element with path {0} is not of type {1}", elementInternalPath, typeof(TElement).FullName));
			}
			return result as TElement;
		}

        /// <summary>
        /// Example: "ContextVariable[2]" gives name "ContextVariable" and index 1; "Grid" gives
        /// index 0; "X[0]" gives index -1, which the Context lookup treats as out of range.
        /// </summary>
        internal static void ParseChildPath(string childPath, out string childName, out int childIndex) 
		{
			Match match = ms_Regex.Match(childPath);
			childName = childPath;
			// When the name group is empty, childName keeps the whole segment.
			if (match.Groups["name"].Length > 0)
			{
				childName = match.Groups["name"].Value;
			}
			childIndex = 0;
			if (match.Groups["index"].Length > 0)
			{
				// When TryParse fails, childIndex is left at 0 without the 1-based adjustment.
				if (Int32.TryParse(match.Groups["index"].Value, out childIndex))
				{
					childIndex = childIndex - 1; //In path index is 1-based
				}
			}
		}

		/// <summary>
		/// Consumes the list in place: each level removes its own segment and passes the rest to
		/// the chosen section, and an empty list resolves to the current object.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}

			string child;
			int childindex;
			ParseChildPath(path[0], out child, out childindex);
			path.RemoveAt(0);

			switch (child)
			{
				case "Template":
                    return Template != null ? Template.GetElement(path) : null;
				case "Objects":
                    return Objects != null ? Objects.GetElement(path) : null;
				case "Theme":
                    return Theme != null ? Theme.GetElement(path) : null;
				case "Labels":
                    return Labels != null ? Labels.GetElement(path) : null;
				case "Grid":
                    return Grid != null ? Grid.GetElement(path) : null;
				case "MasterPages":
                    return MasterPages != null ? MasterPages.GetElement(path) : null;
				case "StandardActions":
                    return StandardActions != null ? StandardActions.GetElement(path) : null;
				// "Context" on its own returns the whole collection; a following segment must be
				// named "ContextVariable", and its index selects the variable that resolves the
				// remaining path.
				case "Context":
					if (path.Count > 0) 
					{
						string child2;
						int childindex2;
						ParseChildPath(path[0], out child2, out childindex2);
						if (child2 != "ContextVariable")
						{
							throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", child + "/" + child2, GetType()));
						}
						path.RemoveAt(0);
                        return (Context != null && childindex2 >= 0 && childindex2 < this.Context.Count) ? Context[childindex2].GetElement(path) : null;
					}
					return Context;
                case "Security":
                    return Security != null ? Security.GetElement(path) : null;
				// Any segment name not listed above throws, naming the segment and this type.
				default:
					throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", child, GetType()));
			}
		}

		public override string ToString()
		{
			return "WW Configuration";
		}
	}
}
