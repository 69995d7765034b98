/*
 * Models a level's view and its list of tabs, round-tripping them to a pattern instance element.
 * Each optional setting keeps a value and a default flag, so saving writes back whether a value
 * was explicit or default. Initialize creates the tab collection. AddTab creates each tab, parents
 * it to this view and appends it, and both LoadFrom and FindTab work over that collection. Clone
 * copies the settings through setters, clones each tab and reparents the copies to the new view.
 */
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The view of a level's record (element "view"): its title and caption, the key it is called
	/// with, the attributes bar and its tabs. Its object's name comes from the settings
	/// (Objects.View, e.g. "View&lt;Object&gt;").
	/// </summary>
	public class ViewElement : WorkWithElement, IWorkWithComponent
	{
		/// <summary>
		/// Value and default-flag pairs: a setter or a load clears the flag, and Initialize sets it
		/// back.
		/// </summary>
		private string m_Description;
		private bool m_IsDescriptionDefault;
		private bool m_BackToSelection;
		private bool m_IsBackToSelectionDefault;
		private string m_MasterPage;
		private bool m_IsMasterPageDefault;
		private string m_Caption;
		private bool m_IsCaptionDefault;
		private bool m_UseAsSearchViewer;
		private bool m_IsUseAsSearchViewerDefault;
		private ParametersElement m_Parameters;
		private FixedDataElement m_FixedData;
		private BaseCollection<TabElement> m_Tabs;

		public ViewElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Description = "";
			m_IsDescriptionDefault = true;
			m_BackToSelection = true;
			m_IsBackToSelectionDefault = true;
			m_MasterPage = "<default>";
			m_IsMasterPageDefault = true;
			m_Caption = "";
			m_IsCaptionDefault = true;
			m_UseAsSearchViewer = false;
			m_IsUseAsSearchViewerDefault = true;
			m_Parameters = new ParametersElement();
			m_Parameters.Parent = this;
			m_FixedData = null;
			// Tabs start empty. They are added through AddTab (which LoadFrom uses) or by Clone,
			// and both set each tab's parent.
			m_Tabs = new BaseCollection<TabElement>();
		}

		protected override string ElementType { get { return "View"; } }

		public LevelElement Level
		{
			get { return Parent as LevelElement; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; m_IsDescriptionDefault = false; }
		}

		public bool BackToSelection
		{
			get { return m_BackToSelection; }
			set { m_BackToSelection = value; m_IsBackToSelectionDefault = false; }
		}

		public string MasterPage
		{
			get { return m_MasterPage; }
			set { m_MasterPage = value; m_IsMasterPageDefault = false; }
		}

		/// <summary>
		/// The caption's expression, e.g. "CustomerName.ToString()".
		/// </summary>
		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; m_IsCaptionDefault = false; }
		}

		/// <summary>
		/// Whether the transaction's search viewer is this view (WorkWithTransactionUpdater sets it).
		/// </summary>
		public bool UseAsSearchViewer
		{
			get { return m_UseAsSearchViewer; }
			set { m_UseAsSearchViewer = value; m_IsUseAsSearchViewerDefault = false; }
		}

		public ParametersElement Parameters
		{
			get { return m_Parameters; }
		}

		public FixedDataElement FixedData
		{
			get { return m_FixedData; }
			set { m_FixedData = value; if (value != null) value.Parent = this; }
		}

		public IBaseCollection<TabElement> Tabs
		{
			get { return m_Tabs; }
		}

		/// <summary>
		/// Builds the name from this view through the instance's settings, so it needs Instance to
		/// resolve.
		/// </summary>
		public string ObjectName
		{
			get { return Instance.Settings.Objects.ViewName(this); }
		}

		public ComponentType ComponentType
		{
			// A view reports no component kind of its own; each of its tabs reports Grid or
			// Tabular.
			get { return ComponentType.Unknown; }
		}

		/// <summary>
		/// Sets the parent before adding, so the tab's View and Level resolve at once. Codes are
		/// not checked for duplicates.
		/// </summary>
		public TabElement AddTab(string code)
		{
			TabElement tab = new TabElement(code);
			tab.Parent = this;
			m_Tabs.Add(tab);
			return tab;
		}

		/// <summary>
		/// The tab with that code (its id among the view's tabs), or null.
		/// </summary>
		public TabElement FindTab(string code)
		{
			// Returns the first tab whose code equals the given one, using ordinal string
			// equality. A null code matches a tab created without one.
			return m_Tabs.Find(tab => tab.Code == code);
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			// Resets first, so tabs from an earlier load are dropped and missing attributes fall
			// back to their defaults.
			Initialize();
			BeginLoad(element);
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			m_BackToSelection = element.Attributes.GetPropertyValue<bool>("backToSelection");
			m_IsBackToSelectionDefault = element.Attributes.IsPropertyDefault("backToSelection");
			m_MasterPage = element.Attributes.GetPropertyValue<string>("masterPage");
			m_IsMasterPageDefault = element.Attributes.IsPropertyDefault("masterPage");
			m_Caption = element.Attributes.GetPropertyValue<string>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");
			m_UseAsSearchViewer = element.Attributes.GetPropertyValue<bool>("useAsSearchViewer");
			m_IsUseAsSearchViewerDefault = element.Attributes.IsPropertyDefault("useAsSearchViewer");
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "parameters":
						m_Parameters.LoadFrom(childElement);
						break;
					case "fixedData":
						FixedData = new FixedDataElement();
						m_FixedData.LoadFrom(childElement);
						break;
					case "tabs":
						// Each tab is created through AddTab with a null code, which parents it;
						// loading then sets its code from the element.
						foreach (PatternInstanceElement tabElement in childElement.Children)
						{
							TabElement tab = AddTab(null);
							tab.LoadFrom(tabElement);
						}
						break;
				}
			}
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "backToSelection", m_BackToSelection, m_IsBackToSelectionDefault);
			SaveAttribute(element, "masterPage", m_MasterPage, m_IsMasterPageDefault);
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "useAsSearchViewer", m_UseAsSearchViewer, m_IsUseAsSearchViewerDefault);
			// Parameters and tabs go into children looked up by name, while fixed data gets a
			// child only when present. Tabs are saved in list order, one "tab" element each.
			m_Parameters.SaveTo(element.Children["parameters"]);
			if (m_FixedData != null)
			{
				m_FixedData.SaveTo(element.Children.AddNewElement("fixedData"));
			}
			PatternInstanceElement tabsElement = element.Children["tabs"];
			foreach (TabElement tab in m_Tabs)
			{
				tab.SaveTo(tabsElement.Children.AddNewElement("tab"));
			}
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			ViewElement result = new ViewElement();
			if (!m_IsDescriptionDefault) result.Description = m_Description;
			if (!m_IsBackToSelectionDefault) result.BackToSelection = m_BackToSelection;
			if (!m_IsMasterPageDefault) result.MasterPage = m_MasterPage;
			if (!m_IsCaptionDefault) result.Caption = m_Caption;
			if (!m_IsUseAsSearchViewerDefault) result.UseAsSearchViewer = m_UseAsSearchViewer;
			m_Parameters.CopyTo(result.m_Parameters);
			if (m_FixedData != null) result.FixedData = (FixedDataElement)m_FixedData.Clone();
			foreach (TabElement tab in m_Tabs)
			{
				// Each tab is cloned and reparented to the copy, so its View and Level point at
				// the new view and not at the source.
				TabElement copy = (TabElement)tab.Clone();
				copy.Parent = result;
				result.m_Tabs.Add(copy);
			}
			return result;
		}

		public override string ToString()
		{
			return "View";
		}
	}
}
