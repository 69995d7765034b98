using System.Collections.Generic;
using System.Text;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith.Helpers
{
	/// <summary>
	/// What Templates/View.dkt writes into the parts of a view web panel, read from the view
	/// element: its web form (an abstract layout over ViewAbstractForm's main table: the title, the
	/// fixed data's attributes, then the tabs, a tabular one showing the record's attributes with
	/// its buttons, a grid one listing its rows with their actions), its rules (the parm of the key
	/// and the tab to show) and its events (one per action of each tab, calling the tab's
	/// transaction).
	/// </summary>
	public static class ViewForm
	{
		public static string Source(PatternInstance instance, PatternInstanceElement element, KBObjectPart part)
		{
			ViewElement view = WorkWithInstance.Load(instance).GetElement<ViewElement>(element);
			if (part is WebFormPart)
				return WebForm(view);
			if (part is RulesPart)
				return Rules(view);
			if (part is EventsPart)
				return Events(view);
			if (part is VariablesPart)
			{
				List<string> names = new List<string>();
				foreach (ParameterElement parameter in view.Parameters)
					names.Add(parameter.Name);
				VariablesPart variables = (VariablesPart)part;
				foreach (TabElement tab in view.Tabs)
					SelectionForm.DefineVariables(variables, names, ((IGridObject)tab).Transaction);
				if (variables.GetVariable("TabCode") == null)
				{
					Variable tabCode = variables.Add("TabCode");
					tabCode.Type = eDBType.VARCHAR;
					tabCode.Length = 20;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// The tab's prefix of its controls and events: none for the first tab, its code for the
		/// others.
		/// </summary>
		static string Prefix(ViewElement view, TabElement tab)
		{
			return view.Tabs.IndexOf(tab) == 0 ? string.Empty : tab.Code;
		}

		static List<ActionElement> Actions(TabElement tab)
		{
			return tab.Type == "Grid" ? SelectionForm.Actions(tab, tab.Actions) : new List<ActionElement>(tab.Actions);
		}

		public static string WebForm(ViewElement view)
		{
			List<AttributeElement> fixedData = new List<AttributeElement>();
			if (view.FixedData != null)
				fixedData.AddRange(view.FixedData.Attributes);
			StringBuilder sb = new StringBuilder();
			sb.Append(SelectionForm.BeginLayoutForm());
			sb.Append(WebLayout.BeginResponsiveTable(ViewAbstractForm.MainTableResponsiveSizes(fixedData.Count), "MainTable", null));
			sb.Append(WebLayout.BeginTableRow());
			SelectionForm.Cell(sb, WebLayout.TextBlock("TextBlockTitle", null, view.Description));
			SelectionForm.Cell(sb, WebLayout.ErrorViewer("ErrorViewer"));
			sb.Append(WebLayout.EndTableRow());
			foreach (AttributeElement attribute in fixedData)
			{
				if (attribute.Attribute != null)
					SelectionForm.Row(sb, WebLayout.Attribute(attribute.Attribute.Name, null, attribute.Description));
			}
			StringBuilder tabs = new StringBuilder(WebLayout.BeginTab("Tabs", null));
			foreach (TabElement tab in view.Tabs)
			{
				string prefix = Prefix(view, tab);
				List<ActionElement> actions = Actions(tab);
				tabs.Append(WebLayout.BeginTabPage("TabPage" + tab.Code, tab.Name));
				tabs.Append(WebLayout.BeginTable("Table" + tab.Code, null));
				if (tab.Type == "Grid")
				{
					SelectionForm.Row(tabs, SelectionForm.Grid("Grid" + tab.Code, prefix, tab.Attributes, actions.FindAll(action => action.InGrid)));
					actions = actions.FindAll(action => !action.InGrid);
				}
				else if (tab.Attributes != null)
				{
					foreach (AttributeElement attribute in tab.Attributes)
					{
						if (attribute.Visible && attribute.Attribute != null)
							SelectionForm.Row(tabs, WebLayout.Attribute(attribute.Attribute.Name, null, attribute.Description));
					}
				}
				if (actions.Count > 0)
					SelectionForm.Row(tabs, SelectionForm.ButtonsTable("ActionsTable" + tab.Code, prefix, actions));
				tabs.Append(WebLayout.EndTable());
				tabs.Append(WebLayout.EndTabPage());
			}
			tabs.Append(WebLayout.EndTab());
			SelectionForm.Row(sb, tabs.ToString());
			sb.Append(WebLayout.EndResponsiveTable());
			sb.Append(SelectionForm.EndLayoutForm());
			return sb.ToString();
		}

		/// <summary>
		/// The view is called with its parameters (the level's key) and the code of the tab to show,
		/// as the transaction calls it.
		/// </summary>
		public static string Rules(ViewElement view)
		{
			List<ParameterElement> parameters = new List<ParameterElement>(view.Parameters);
			parameters.Add(new ParameterElement("&TabCode"));
			return SelectionForm.Rules(parameters);
		}

		public static string Events(ViewElement view)
		{
			StringBuilder sb = new StringBuilder(SelectionForm.MarkerStart);
			foreach (TabElement tab in view.Tabs)
				sb.Append(SelectionForm.Events(Prefix(view, tab), ((IGridObject)tab).Transaction, Actions(tab)));
			return sb.ToString();
		}
	}
}
