/*
 * Keeps one settings action per standard action name in a dictionary filled by Initialize, so the
 * five named properties always find their entry. Loading and saving match child elements to
 * entries by name. Clone replaces each entry with a re-parented copy. GetElement resolves a
 * settings path by passing its remaining steps to the action named by the first step.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The standard actions' settings (element "StandardActions", one "Action" child each:
	/// Insert, Update, Delete, Display, Export).
	/// </summary>
	public class SettingsStandardActionsElement : WorkWithSettingsElement
	{
		/// <summary>
		/// The fixed set and order of actions; SaveValues and Clone walk this array, so an action
		/// not listed here is neither saved nor copied.
		/// </summary>
		private static readonly string[] ms_ActionNames = { "Insert", "Update", "Delete", "Display", "Export" };

		private readonly Dictionary<string, SettingsActionElement> m_Actions = new Dictionary<string, SettingsActionElement>();

		public SettingsStandardActionsElement()
		{
			Initialize();
		}

		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			// Clearing first lets Initialize run again without keeping old actions.
			m_Actions.Clear();
			foreach (string name in ms_ActionNames)
			{
				SettingsActionElement action = new SettingsActionElement();
				action.Parent = this;
				m_Actions[name] = action;
			}
		}

		public SettingsActionElement Insert { get { return m_Actions["Insert"]; } }
		public SettingsActionElement Update { get { return m_Actions["Update"]; } }
		public SettingsActionElement Delete { get { return m_Actions["Delete"]; } }
		public SettingsActionElement Display { get { return m_Actions["Display"]; } }
		public SettingsActionElement Export { get { return m_Actions["Export"]; } }

		/// <summary>
		/// Update, Delete and Display act on one row, so they are placed in the grid; Insert and
		/// Export are buttons.
		/// </summary>
		public bool IsInGrid(SettingsActionElement action)
		{
			// Compared by reference, so only the element currently held under one of these three
			// names counts; a clone of it does not.
			return action == Update || action == Delete || action == Display;
		}

		/// <summary>
		/// Children named after a standard action are read into it; others are ignored.
		/// </summary>
		protected override void LoadValues(PatternInstanceElement element)
		{
			foreach (PatternInstanceElement childElement in element.Children)
			{
				SettingsActionElement action;
				if (m_Actions.TryGetValue(childElement.Name, out action))
				{
					action.LoadFrom(childElement);
				}
			}
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			foreach (string name in ms_ActionNames)
			{
				PatternInstanceElement childElement = element.Children[name];
				// A name with no matching child element is skipped, not created.
				if (childElement != null)
				{
					m_Actions[name].SaveTo(childElement);
				}
			}
		}

		public SettingsStandardActionsElement Clone()
		{
			SettingsStandardActionsElement result = new SettingsStandardActionsElement();
			foreach (string name in ms_ActionNames)
			{
				SettingsActionElement action = m_Actions[name].Clone();
				action.Parent = result;
				result.m_Actions[name] = action;
			}
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		internal override object GetElement(List<string> path)
		{
			// An empty path means this element itself.
			if (path.Count == 0)
				return this;

			string child;
			int childIndex;
			WorkWithSettings.ParseChildPath(path[0], out child, out childIndex);
			// The path is consumed in place: the first step is removed before the rest is passed
			// on, so the caller's list is shortened.
			path.RemoveAt(0);
			SettingsActionElement action;
			if (m_Actions.TryGetValue(child, out action))
			{
				return action.GetElement(path);
			}
			// An unknown action name ends the lookup with a PatternInstanceException naming the
			// child and this type.
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", child, GetType()));
		}

		public override string ToString()
		{
			return "StandardActions";
		}
	}
}
