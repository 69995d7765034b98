/*
 * Holds the pattern-wide configuration for work-with-devices: a template, a platform list, labels
 * and standard actions, each a child section whose Parent points back here. Get builds it from the
 * model's PatternSettings and caches it as a model property, rebuilding it when the stored
 * VersionId no longer matches. LoadFrom and SaveTo map it to and from the "Config" root element of
 * the pattern part, delegating each section to its own class. GetElement resolves settings-editor
 * paths such as /Config/Platforms/Platform[2] down through those sections.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Objects;
namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Pattern settings object, with all the elements in the pattern instance read. This object can be converted back and forth with 
	/// the PatternSettings object (WorkWithDevicesSettings.Get() to convert between both)
	/// </summary>
	public class WorkWithDevicesSettings : IWorkWithDevicesSettingsElement
	{
		/// <summary>
		/// Version of the PatternSettings this object was built from; Get compares it to decide
		/// whether the cache is stale. Clone and the public constructors leave it at 0.
		/// </summary>
		private int m_VersionId;

		private readonly KBModel m_Model;
		static string MODEL_CACHE_PROPERTY
		{
			// Key for the cached object on the model, one per pattern definition name; for a
			// definition named P it is "Model::P::Settings".
			get { return string.Format("Model::{0}::Settings", WorkWithDevicesPattern.Definition.Name); }
		}

		public static WorkWithDevicesSettings Get(KBModel model)
		{
            // PatternSettings is fetched on every call so its VersionId can be compared with the
            // cached object's. A cache miss or a version change builds a new object from it,
            // stamps the version and stores it silently on the model. Otherwise the cached
            // instance is returned, so callers share it and see each other's changes.
            Packages.Patterns.Objects.PatternSettings patternSettings = Packages.Patterns.Objects.PatternSettings.Get(model, WorkWithDevicesPattern.Definition);
			WorkWithDevicesSettings workWithDevicesSettings = model.GetPropertyValue<WorkWithDevicesSettings>(MODEL_CACHE_PROPERTY);
            if (workWithDevicesSettings == null || workWithDevicesSettings.VersionId != patternSettings.VersionId)
            {
				workWithDevicesSettings = new WorkWithDevicesSettings(patternSettings);
                workWithDevicesSettings.VersionId = patternSettings.VersionId;
                model.SilentSetPropertyValue(MODEL_CACHE_PROPERTY, workWithDevicesSettings);
			}
            return workWithDevicesSettings;
		}

		internal static void ResetCache(KBModel model)
		{
			// Drops the cached object so the next Get rebuilds it even if VersionId has not
			// changed.
			model.ResetProperty(MODEL_CACHE_PROPERTY);
        }

        internal int VersionId
        {
            get { return m_VersionId; }
            private set { m_VersionId = value; }
        }

		

        public WorkWithDevicesSettings(KBModel model)
		{
			m_Model = model;
			Initialize();
		}

        /// <summary>
        /// Chains to the model constructor, which runs Initialize; LoadFrom then runs Initialize
        /// again before reading the root element.
        /// </summary>
        public WorkWithDevicesSettings(Packages.Patterns.Objects.PatternSettings settings): this(settings.Model)
        {
            LoadFrom(settings);
        }

		public KBModel Model
		{
			get { return m_Model; }
		}

        /// <summary>
        /// Clears the arrays
        /// </summary>
        public void Initialize()
        {
            m_ElementName = "<Unknown>";
            m_Template = new SettingsTemplateElement();
            m_Template.Parent = this;
            m_Platforms = new SettingsPlatformsElement();
            m_Platforms.Parent = this;
            m_Platforms.ElementName = "Platforms";
            m_Labels = new SettingsLabelsElement();
            m_Labels.Parent = this;
            m_StandardActions = new SettingsStandardActionsElement();
            m_StandardActions.Parent = this;
        }

		WorkWithDevicesSettings IWorkWithDevicesSettingsElement.Settings
		{
			get { return this; }
		}

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Parent
		{
			get { return null; }
		}

        protected string m_ElementName = "<Unknown>";

		internal string ElementName
		{
			get { return m_ElementName; }
		}


        SettingsTemplateElement m_Template;

		public SettingsTemplateElement Template
		{
			get { return m_Template; }
            // Rejects null and re-parents the new template, so its Parent always points at the
            // settings that hold it; Labels and StandardActions follow the same rule.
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


        SettingsPlatformsElement m_Platforms;

		public SettingsPlatformsElement Platforms
		{
			get { return m_Platforms; }
        }


        SettingsLabelsElement m_Labels;

        public SettingsLabelsElement Labels
        {
            get { return m_Labels; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                m_Labels = value;
                m_Labels.Parent = this;
            }
        }



        SettingsStandardActionsElement m_StandardActions;

        public SettingsStandardActionsElement StandardActions
        {
            get { return m_StandardActions; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                m_StandardActions = value;
                m_StandardActions.Parent = this;
            }
        }


		public SettingsPlatformElement AddPlatform()
		{
			SettingsPlatformElement platformElement = new WorkWithDevices.SettingsPlatformElement();
			m_Platforms.Add(platformElement);
			return platformElement;
		}

		public SettingsPlatformElement AddPlatform(string name)
		{
			SettingsPlatformElement platformElement = new WorkWithDevices.SettingsPlatformElement(name);
			m_Platforms.Add(platformElement);
			return platformElement;
		}

        public SettingsPlatformElement FindPlatform(string name)
        {
            // Compares Name with string ==; a null name matches a platform whose Name is null.
            return Platforms.Find(delegate(SettingsPlatformElement platformElement) { return platformElement.Name == name; });
        }

        /// <summary>
        /// Loads this object from the pattern instance contained in the specified settings object.
        /// </summary>
        /// <param name="settings"></param>
        private void LoadFrom(PatternSettings settings)
		{
			// Initialize here discards previous sections; the overload below runs it again after
			// checking the element type.
			Initialize();
			PatternInstanceElement element = settings.PatternPart.RootElement;
			LoadFrom(element);
        }

		/// <summary>
		/// Saves this object to the pattern instance contained in the specified settings object.
		/// </summary>
		public void SaveTo(PatternSettings settings)
		{
			PatternInstanceElement element = settings.PatternPart.RootElement;
			SaveTo(element);
        }

        #region Internal read-write

        string m_InternalPath;
        public string InternalPath
        {
            get { return m_InternalPath; }
            internal set { m_InternalPath = value; }
        }

		internal void LoadFrom(PatternInstanceElement element)
		{
            InternalPath = element.InternalPath;
			if (element == null)
				throw new System.ArgumentNullException("element");
            // The root must be of type "Config"; anything else throws before the existing sections
            // are discarded.
            if (element.Type != "Config")
				throw new Packages.Patterns.PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Config"));

			Initialize();

			// Element name
			m_ElementName = element.Name;

			// Read child objects.
			foreach (PatternInstanceElement childElement in element.Children)
			{
				// Template, Labels and StandardActions are replaced through their setters, which
				// set Parent. Each Platform under "Platforms" is added to the existing collection,
				// so repeated Platforms children add up. Unknown children are skipped, and a
				// missing section keeps the empty one made by Initialize.
				switch (childElement.Name)
				{
					case "Template":
						{
							SettingsTemplateElement templateElement = new WorkWithDevices.SettingsTemplateElement();
							templateElement.LoadFrom(childElement);
							this.Template = templateElement;
						}
						break;

					case "Platforms":
						foreach (PatternInstanceElement platformElement_ in childElement.Children)
						{
							SettingsPlatformElement platformElement = new WorkWithDevices.SettingsPlatformElement();
							platformElement.LoadFrom(platformElement_);
							this.Platforms.Add(platformElement);
						}
						break;

                    case "Labels":
                        {
                            SettingsLabelsElement labelsElement = new WorkWithDevices.SettingsLabelsElement();
                            labelsElement.LoadFrom(childElement);
                            this.Labels = labelsElement;
                        }
                        break;

                    case "StandardActions":
                        {
                            SettingsStandardActionsElement standarActionsElement = new WorkWithDevices.SettingsStandardActionsElement();
                            standarActionsElement.LoadFrom(childElement);
                            this.StandardActions = standarActionsElement;
                        }
                        break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Resets the element, then writes each non-null section into the child that has its name.
		/// Platforms are written under "Platforms", one new "Platform" child each, in collection
		/// order; with no platforms the loop never touches that child.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new System.ArgumentNullException("element");
            if (element.Type != "Config")
				throw new Packages.Patterns.PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Config"));

			// First, clear out any existing child elements.
			element.Initialize();

			// Save child objects.
			if (m_Template != null)
			{
				PatternInstanceElement childElement_;
				childElement_ = element.Children["Template"];
				m_Template.SaveTo(childElement_);
			}

			if (m_Platforms != null)
			{
				foreach (SettingsPlatformElement m_Platform in Platforms)
				{
					PatternInstanceElement childElement_;
					childElement_ = element.Children["Platforms"].Children.AddNewElement("Platform");
					m_Platform.SaveTo(childElement_);
				}
			}

            if (m_Labels != null)
            {
                PatternInstanceElement childElement_;
                childElement_ = element.Children["Labels"];
                m_Labels.SaveTo(childElement_);
            }

            if (m_StandardActions != null)
            {
                PatternInstanceElement childElement_;
                childElement_ = element.Children["StandardActions"];
                m_StandardActions.SaveTo(childElement_);
            }
            InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
        }

		void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}

        #endregion

        /// <summary>
        /// Deep copy of each section through its own Clone, sharing Model. Sections are assigned
        /// through setters or added to Platforms, so their Parent is the clone; VersionId and
        /// ElementName are not copied.
        /// </summary>
        public WorkWithDevicesSettings Clone()
        {
            WorkWithDevicesSettings clone = new WorkWithDevicesSettings(this.Model);

            clone.Template = this.Template.Clone();

            foreach (SettingsPlatformElement platformElement in this.Platforms)
            {
                clone.Platforms.Add(platformElement.Clone());
            }

            clone.Labels = this.Labels.Clone();
            clone.StandardActions = this.StandardActions.Clone();

            return clone;
        }

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Clone()
		{
			return Clone();
		}


		#region Path methods (for the settings editor)

		/// <summary>
		/// Example: InternalPath "/Config/Platforms/Platform[2]" splits into Config, Platforms and
		/// Platform[2]. Config is dropped, and the rest resolves to Platforms[1]. A null result,
		/// such as from an out-of-range index, is returned as null, while a result of any other
		/// type than TElement throws.
		/// </summary>
		public TElement GetElement<TElement>(PatternInstanceElement element) where TElement : class
		{
			if (element == null)
				throw new System.ArgumentNullException("element");

			string strPath = element.InternalPath;
			List<string> path = new List<string>(strPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));

			// first element must be 'Config' - the name of the child patterninstanceelement
			if (path.Count < 1 || path[0] != "Config")
				throw new Packages.Patterns.PatternInstanceException(string.Format("Element with path {0} not found in settings", element.Path));

			// remove first element
			path.RemoveAt(0);

			// call child Get
			object retObject = GetElement(path);

			if (retObject != null && !(retObject is TElement))
				throw new Packages.Patterns.PatternInstanceException(string.Format("Element with path {0} is not of type {1}", strPath, typeof(TElement).FullName));

			return retObject as TElement;
		}

		/// <summary>
		/// Reads a leading word as the name and an optional bracketed number as the index; Match
		/// takes the first match in the string.
		/// </summary>
		static Regex ms_Regex = new Regex(@"(?<name>\w*)(\[(?<index>[0-9]+)\])?");
		internal static void ParseChildPath(string childPath, out string childName, out int childIndex)
		{
			Match match = ms_Regex.Match(childPath);
			childName = childPath;
			// If no word leads the segment, the whole segment is kept as the name, which then
			// matches no case in GetElement and throws there.
			if (match.Groups["name"].Length > 0)
			{
				childName = match.Groups["name"].Value;
			}

			childIndex = 0;
			// Path indexes are 1-based: "Platform[2]" gives 1, no brackets gives 0, and "[0]"
			// gives -1, which the callers' range checks turn into null. A number too large for int
			// fails TryParse, which leaves 0.
			if (match.Groups["index"].Length > 0 && int.TryParse(match.Groups["index"].Value, out childIndex))
			{
				// Convert 1-based to 0-based index.
				childIndex--;
			}
		}


		/// <summary>
		/// Recursively fetches elements from the definition, using the path of the element.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			// Consumes the list from the front; an empty list means the settings object itself.
			if (path.Count == 0)
				return this;

			string childName;
			int childIndex;
			ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "Template":
					if (Template != null) return Template.GetElement(path);
					return null;

				case "Platforms":
				{
					// The path may stop at the Platforms collection, which is then returned as is.
					if (path.Count == 0)
						return Platforms;
					string platformName;
					int platformIndex;
					ParseChildPath(path[0], out platformName, out platformIndex);
					// Below Platforms the only valid segment name is Platform; any other name
					// throws rather than returning null.
					if (platformName != "Platform")
						throw new Packages.Patterns.PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName + "/" + platformName, GetType()));
					
					path.RemoveAt(0);
					if (Platforms != null && platformIndex >= 0 && platformIndex < Platforms.Count)
						return Platforms[platformIndex].GetElement(path);
					return null;
				}

				case "Labels":
					if (Labels != null) return Labels.GetElement(path);
					return null;

				case "StandardActions":
					if (StandardActions != null) return StandardActions.GetElement(path);
					return null;

			}

			throw new Packages.Patterns.PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion


		public override string ToString()
		{
			// Fixed display text, independent of ElementName.
			return "Work With for Smart Devices Configuration";
		}

	}

}
