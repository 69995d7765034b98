/*
 * Holds five name formats for generated objects, each with a default flag, and turns them into
 * concrete names by replacing the "<Object>" placeholder. SelectionName and ViewName take the name
 * from the element's level, so the element must be parented by a level. ExportProcedureName and
 * GridSdtName use the grid object's own ObjectName, so one format ends up nested inside another.
 * Loading, saving and cloning follow the usual value and default-flag pattern.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The names of the objects the pattern generates (element "Objects"): formats in which "&lt;Object&gt;" stands for
	/// the level's (or the grid's) name.
	/// </summary>
	public class SettingsObjectsElement : WorkWithSettingsElement
	{
		private string m_Selection;
		private bool m_IsSelectionDefault;
		private string m_View;
		private bool m_IsViewDefault;
		private string m_Tabular;
		private bool m_IsTabularDefault;
		private string m_ExportProcedure;
		private bool m_IsExportProcedureDefault;
		private string m_GridSdt;
		private bool m_IsGridSdtDefault;

		public SettingsObjectsElement()
		{
			Initialize();
		}

		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			// Defaults: "WorkWith<Object>", "View<Object>", "<Object>General", "<Object>Export"
			// and "<Object>GridSdt".
			m_Selection = "WorkWith<Object>";
			m_IsSelectionDefault = true;
			m_View = "View<Object>";
			m_IsViewDefault = true;
			m_Tabular = "<Object>General";
			m_IsTabularDefault = true;
			m_ExportProcedure = "<Object>Export";
			m_IsExportProcedureDefault = true;
			m_GridSdt = "<Object>GridSdt";
			m_IsGridSdtDefault = true;
		}

		public string Selection
		{
			get { return m_Selection; }
			set { m_Selection = value; m_IsSelectionDefault = false; }
		}

		public string View
		{
			get { return m_View; }
			set { m_View = value; m_IsViewDefault = false; }
		}

		public string Tabular
		{
			get { return m_Tabular; }
			set { m_Tabular = value; m_IsTabularDefault = false; }
		}

		public string ExportProcedure
		{
			get { return m_ExportProcedure; }
			set { m_ExportProcedure = value; m_IsExportProcedureDefault = false; }
		}

		public string GridSdt
		{
			get { return m_GridSdt; }
			set { m_GridSdt = value; m_IsGridSdtDefault = false; }
		}

		/// <summary>
		/// A name format with "&lt;Object&gt;" replaced by the given name, e.g. "WorkWith&lt;Object&gt;"
		/// and "Customer" give "WorkWithCustomer".
		/// </summary>
		public string ObjectName(string format, string name)
		{
			// Every occurrence is replaced, and the match is ordinal and case sensitive. A format
			// without the placeholder comes back unchanged, and a null name removes the
			// placeholder.
			return format.Replace("<Object>", name);
		}

		public string SelectionName(SelectionElement element)
		{
			return ObjectName(Selection, element.Level.Name);
		}

		public string ViewName(ViewElement element)
		{
			return ObjectName(View, element.Level.Name);
		}

		/// <summary>
		/// The export procedure of a grid is named after the grid's own object.
		/// </summary>
		public string ExportProcedureName(IGridObject gridObject)
		{
			// With default settings, a selection of level "Customer" is named "WorkWithCustomer",
			// so its export procedure is "WorkWithCustomerExport".
			return ObjectName(ExportProcedure, gridObject.ObjectName);
		}

		public string GridSdtName(IGridObject gridObject)
		{
			// The same nesting applies here: that selection's grid SDT would be
			// "WorkWithCustomerGridSdt".
			return ObjectName(GridSdt, gridObject.ObjectName);
		}

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_Selection = element.Attributes.GetPropertyValue<string>("Selection");
			m_IsSelectionDefault = element.Attributes.IsPropertyDefault("Selection");
			m_View = element.Attributes.GetPropertyValue<string>("View");
			m_IsViewDefault = element.Attributes.IsPropertyDefault("View");
			m_Tabular = element.Attributes.GetPropertyValue<string>("Tabular");
			m_IsTabularDefault = element.Attributes.IsPropertyDefault("Tabular");
			m_ExportProcedure = element.Attributes.GetPropertyValue<string>("ExportProcedure");
			m_IsExportProcedureDefault = element.Attributes.IsPropertyDefault("ExportProcedure");
			m_GridSdt = element.Attributes.GetPropertyValue<string>("GridSdt");
			m_IsGridSdtDefault = element.Attributes.IsPropertyDefault("GridSdt");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "Selection", m_Selection, m_IsSelectionDefault);
			SaveAttribute(element, "View", m_View, m_IsViewDefault);
			SaveAttribute(element, "Tabular", m_Tabular, m_IsTabularDefault);
			SaveAttribute(element, "ExportProcedure", m_ExportProcedure, m_IsExportProcedureDefault);
			SaveAttribute(element, "GridSdt", m_GridSdt, m_IsGridSdtDefault);
		}

		public SettingsObjectsElement Clone()
		{
			SettingsObjectsElement result = new SettingsObjectsElement();
			// Only non-default formats are copied; the clone otherwise keeps its own defaults,
			// which are the same values.
			if (!m_IsSelectionDefault) result.Selection = m_Selection;
			if (!m_IsViewDefault) result.View = m_View;
			if (!m_IsTabularDefault) result.Tabular = m_Tabular;
			if (!m_IsExportProcedureDefault) result.ExportProcedure = m_ExportProcedure;
			if (!m_IsGridSdtDefault) result.GridSdt = m_GridSdt;
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return "Objects";
		}
	}
}
