/*
 * Holds the four standard actions of the settings, each a SettingsActionElement kept in one
 * dictionary by name; the set of keys never changes after Initialize. Initialize fills every name
 * with a default action. LoadFrom replaces only the actions that have a child in the element, and
 * SaveTo writes all four in a fixed order. Every action is placed through SetAction, which points
 * it back at this object.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The settings' standard actions (Insert, Update, Delete, Search), each an Action element
	/// under the StandardActions element of the settings.
	/// </summary>
	public class SettingsStandardActionsElement : IWorkWithDevicesSettingsElement
	{
		protected string m_ElementName;

		/// <summary>
		/// This list drives Initialize, SaveTo and Clone, so a name added here becomes a new action
		/// in all three at once.
		/// </summary>
		static readonly string[] s_ActionNames = new string[]
		{
			SettingsChildren.StandardActions.Insert,
			SettingsChildren.StandardActions.Update,
			SettingsChildren.StandardActions.Delete,
			SettingsChildren.StandardActions.Search,
		};

		public SettingsStandardActionsElement()
		{
			Initialize();
		}

		/// <summary>
		/// Every standard action starts with its defaults.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Actions = new Dictionary<string, SettingsActionElement>();
			foreach (string actionName in s_ActionNames)
				SetAction(actionName, new SettingsActionElement());
		}

		#region Navigation

		public WorkWithDevicesSettings Settings
		{
			// Goes through Parent, so Parent must be set before this is read.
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

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		Dictionary<string, SettingsActionElement> m_Actions;

		void SetAction(string actionName, SettingsActionElement action)
		{
			// Setting Parent here lets each action navigate up; replacing a dictionary entry
			// leaves the old action's Parent unchanged.
			action.Parent = this;
			m_Actions[actionName] = action;
		}

		/// <summary>
		/// The standard action of that name (Insert, Update, Delete, Search), or null for any other name.
		/// </summary>
		public SettingsActionElement FindAction(string actionName)
		{
			SettingsActionElement action;
			// The null check is needed because Dictionary.TryGetValue throws on a null key.
			return (actionName != null && m_Actions.TryGetValue(actionName, out action)) ? action : null;
		}

		string m_InternalPath;

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		#region Serialization

		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "StandardActions")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "StandardActions"));

			Initialize();
			InternalPath = element.InternalPath;
			m_ElementName = element.Name;

			foreach (PatternInstanceElement childElement in element.Children)
			{
				// Only names already in the dictionary are loaded, so an unknown child is skipped
				// and a missing one keeps the default from Initialize.
				if (!m_Actions.ContainsKey(childElement.Name))
					continue;

				SettingsActionElement action = new SettingsActionElement();
				action.LoadFrom(childElement);
				SetAction(childElement.Name, action);
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "StandardActions")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "StandardActions"));

			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			foreach (string actionName in s_ActionNames)
				m_Actions[actionName].SaveTo(element.Children[actionName]);

			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		#endregion //Serialization

		public SettingsStandardActionsElement Clone()
		{
			// The new object already holds four default actions, which the clones then replace;
			// the clone has no Parent.
			SettingsStandardActionsElement clone = new SettingsStandardActionsElement();
			foreach (string actionName in s_ActionNames)
				clone.SetAction(actionName, m_Actions[actionName].Clone());
			return clone;
		}

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// An empty path gives this element; a standard action's name gives that action.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			// Unlike an order's child lookup, an unknown name throws, and the entry leaves the
			// path only after it is found.
			string name = path[0];
			SettingsActionElement action = FindAction(name);
			if (action == null)
				throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", name, GetType()));

			path.RemoveAt(0);
			return action.GetElement(path);
		}

		public override string ToString()
		{
			return "Standard Actions";
		}
	}
}
