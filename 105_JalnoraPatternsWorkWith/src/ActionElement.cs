using CaldaTro.Common.Helpers;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// An action of a grid or a tab (element "action"): a standard one (Insert, Update, Delete,
	/// Display, Export) or the user's own, shown in each row of the grid or as a button.
	/// </summary>
	public class ActionElement : WorkWithElement
	{
		private string m_Name;
		private string m_Caption;
		private bool m_IsCaptionDefault = true;
		private bool m_InGrid;
		private bool m_IsInGridDefault = true;
		private bool m_MultiRowSelection;
		private bool m_IsMultiRowSelectionDefault = true;
		private string m_ButtonClass;
		private bool m_IsButtonClassDefault = true;

		public ActionElement()
		{
		}

		/// <summary>
		/// Update, Delete and Display act on a row, so they start in the grid; the others start
		/// as buttons.
		/// </summary>
		public ActionElement(string name)
		{
			m_Name = name;
			m_InGrid = name == "Update" || name == "Delete" || name == "Display";
		}

		protected override string ElementType { get { return "Action"; } }

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// The caption the button shows; the action's name until one is set.
		/// </summary>
		public string Caption
		{
			get { return m_IsCaptionDefault || string.IsNullOrEmpty(m_Caption) ? m_Name : m_Caption; }
			set { m_Caption = value; m_IsCaptionDefault = false; }
		}

		public bool InGrid
		{
			get { return m_InGrid; }
			set { m_InGrid = value; m_IsInGridDefault = false; }
		}

		public bool MultiRowSelection
		{
			get { return m_MultiRowSelection; }
			set { m_MultiRowSelection = value; m_IsMultiRowSelectionDefault = false; }
		}

		public string ButtonClass
		{
			get { return m_ButtonClass; }
			set { m_ButtonClass = value; m_IsButtonClassDefault = false; }
		}

		/// <summary>
		/// The action as the abstract layout writes a button: control "btn" + name, raising the
		/// event 'Do' + name.
		/// </summary>
		public string ToAbstractMarkup()
		{
			return WebLayout.Button("btn" + m_Name, m_ButtonClass, Caption, string.Format("'Do{0}'", m_Name));
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			BeginLoad(element);
			m_Name = element.Attributes.GetPropertyValue<string>("name");
			m_Caption = element.Attributes.GetPropertyValue<string>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");
			m_InGrid = element.Attributes.GetPropertyValue<bool>("inGrid");
			m_IsInGridDefault = element.Attributes.IsPropertyDefault("inGrid");
			m_MultiRowSelection = element.Attributes.GetPropertyValue<bool>("multiRowSelection");
			m_IsMultiRowSelectionDefault = element.Attributes.IsPropertyDefault("multiRowSelection");
			m_ButtonClass = element.Attributes.GetPropertyValue<string>("buttonClass");
			m_IsButtonClassDefault = element.Attributes.IsPropertyDefault("buttonClass");
		}

		/// <summary>
		/// InGrid is always written: its default depends on the action's name.
		/// </summary>
		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "name", m_Name, false);
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "inGrid", m_InGrid, false);
			SaveAttribute(element, "multiRowSelection", m_MultiRowSelection, m_IsMultiRowSelectionDefault);
			SaveAttribute(element, "buttonClass", m_ButtonClass, m_IsButtonClassDefault);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			ActionElement result = new ActionElement(m_Name);
			if (!m_IsCaptionDefault) result.Caption = m_Caption;
			result.InGrid = m_InGrid;
			if (!m_IsMultiRowSelectionDefault) result.MultiRowSelection = m_MultiRowSelection;
			if (!m_IsButtonClassDefault) result.ButtonClass = m_ButtonClass;
			return result;
		}

		internal static void LoadActions(ActionsElement actions, PatternInstanceElement element)
		{
			actions.Clear();
			foreach (PatternInstanceElement childElement in element.Children)
			{
				ActionElement action = new ActionElement();
				actions.Add(action);
				action.LoadFrom(childElement);
			}
		}

		internal static void SaveActions(ActionsElement actions, PatternInstanceElement element)
		{
			element.Initialize();
			foreach (ActionElement action in actions)
			{
				action.SaveTo(element.Children.AddNewElement("action"));
			}
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
