/*
 * A named collection of context variables that belongs to one WorkWithSettings. Adding an item
 * raises ItemAdded, whose handler copies this collection's Parent onto the new variable, so Parent
 * must be assigned before any item is added. DefineVariables concatenates each variable's
 * definition in collection order.
 */
using System;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Patterns.WorkWith.Design;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWith
{
	public class SettingsContextElement : BaseCollection<SettingsContextVariableElement>
	{
		public string DefineVariables()
		{
			StringBuilder sb = new StringBuilder();

			foreach (SettingsContextVariableElement contextVariableItem in this)
			{
				// Each definition is followed by a newline, so a non-empty result ends with one
				// and an empty collection yields "".
				sb.Append(contextVariableItem.DefineVariable());
				sb.Append(Environment.NewLine);
			}

			return sb.ToString();
		}

		#region Constructor

		internal SettingsContextElement()
		{
			Initialize();
		}

		#endregion

		#region Initialize

		private void Initialize()
		{
			m_ElementName = "<Unknown>";
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<SettingsContextVariableElement>>(Collection_ItemAdded);
		}
		#endregion

		#region Properties
		internal string ElementName
		{
			get
			{
				return m_ElementName;
			}
			set
			{
				m_ElementName = value;
			}
		}

		public WorkWithSettings Parent
		{
			get
			{
				return m_Parent;
			}
			internal set
			{
				m_Parent = value;
			}
		}

		void Collection_ItemAdded(object sender, CollectionItemEventArgs<SettingsContextVariableElement> e)
		{
			// Without this check, variables would be added with no settings object to reach.
			if (this.Parent == null)
				throw new PatternInstanceException("Parent of SettingsContextElement must be set before adding elements.");

			e.Data.Parent = this.Parent;
		}

		public SettingsContextVariableElement FindContextVariable(string name)
		{
			// Compares names with ==, which is an exact, case-sensitive ordinal match.
			return this.Find(contextVariableItem => contextVariableItem.Name == name);
		}
		#endregion

		#region ToString

		public override string ToString()
		{
			return "Context";
		}
		#endregion
		protected string m_ElementName;
		private WorkWithSettings m_Parent;
	}
}
