/*
 * Holds a level's grid: a description and a page, each with a default marker, plus an optional
 * filter. It also holds attributes, orders, actions, parameters and modes children, all created
 * and parented by Initialize. LoadFrom calls Initialize first so every child list starts empty,
 * then dispatches each child element by name. SaveTo writes the same children back and adds a
 * filter element only when one is set. The object name, the transaction and the owning level are
 * not stored; they are derived from the parent level and the instance.
 */
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The "work with" grid of a level (element "selection"): its title, the attributes it lists,
	/// its orders, filter, actions and parameters. Its object's name comes from the settings
	/// (Objects.Selection, e.g. "WorkWith&lt;Object&gt;").
	/// </summary>
	public class SelectionElement : WorkWithElement, IGridObject
	{
		private string m_Description;
		private bool m_IsDescriptionDefault;
		private string m_Page;
		private bool m_IsPageDefault;
		private AttributesElement m_Attributes;
		private OrdersElement m_Orders;
		private FilterElement m_Filter;
		private ActionsElement m_Actions;
		private ParametersElement m_Parameters;
		private ModesElement m_Modes;

		public SelectionElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Description = "";
			m_IsDescriptionDefault = true;
			// The page default is the literal "<default>", kept until it is set or loaded.
			m_Page = "<default>";
			m_IsPageDefault = true;
			m_Attributes = new AttributesElement();
			m_Attributes.Parent = this;
			m_Orders = new OrdersElement();
			m_Orders.Parent = this;
			m_Filter = null;
			m_Actions = new ActionsElement();
			m_Actions.Parent = this;
			m_Parameters = new ParametersElement();
			m_Parameters.Parent = this;
			m_Modes = new ModesElement();
			m_Modes.Parent = this;
		}

		protected override string ElementType { get { return "Selection"; } }

		public LevelElement Level
		{
			// Null unless the selection is parented by a level; the settings' SelectionName reads
			// Level.Name, so ObjectName needs a level parent.
			get { return Parent as LevelElement; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; m_IsDescriptionDefault = false; }
		}

		public string Page
		{
			get { return m_Page; }
			set { m_Page = value; m_IsPageDefault = false; }
		}

		public AttributesElement Attributes { get { return m_Attributes; } }
		public OrdersElement Orders { get { return m_Orders; } }
		public ActionsElement Actions { get { return m_Actions; } }
		public ParametersElement Parameters { get { return m_Parameters; } }
		public ModesElement Modes { get { return m_Modes; } }

		public FilterElement Filter
		{
			get { return m_Filter; }
			set { m_Filter = value; if (value != null) value.Parent = this; }
		}

		public string ObjectName
		{
			// Fills the settings' selection format with the level's name; for example,
			// "WorkWith<Object>" with level "Customer" gives "WorkWithCustomer".
			get { return Instance.Settings.Objects.SelectionName(this); }
		}

		public ComponentType ComponentType
		{
			get { return ComponentType.Grid; }
		}

		/// <summary>
		/// The selection calls the instance's transaction.
		/// </summary>
		public CaldaTro.Common.Objects.Transaction Transaction
		{
			get { return Instance.Transaction.Transaction; }
		}

		public bool CallsTransaction
		{
			// True when the instance has a transaction object; the value is fetched through
			// Instance on each call.
			get { return Transaction != null; }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			Initialize();
			BeginLoad(element);
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			m_Page = element.Attributes.GetPropertyValue<string>("page");
			m_IsPageDefault = element.Attributes.IsPropertyDefault("page");
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "attributes": m_Attributes.LoadFrom(childElement); break;
					case "orders": m_Orders.LoadFrom(childElement); break;
					// A filter is created only when the element has a "filter" child, and it is
					// assigned through the setter so it is parented to this selection.
					case "filter": Filter = new FilterElement(); m_Filter.LoadFrom(childElement); break;
					// Actions are read by ActionElement's static helper into the existing list,
					// not through the list's own LoadFrom.
					case "actions": ActionElement.LoadActions(m_Actions, childElement); break;
					case "parameters": m_Parameters.LoadFrom(childElement); break;
					case "modes": m_Modes.LoadFrom(childElement); break;
				}
			}
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "page", m_Page, m_IsPageDefault);
			// These children are fetched by name and not added, whereas the filter is added as a
			// new element only when set.
			m_Attributes.SaveTo(element.Children["attributes"]);
			m_Orders.SaveTo(element.Children["orders"]);
			if (m_Filter != null)
			{
				m_Filter.SaveTo(element.Children.AddNewElement("filter"));
			}
			ActionElement.SaveActions(m_Actions, element.Children["actions"]);
			m_Parameters.SaveTo(element.Children["parameters"]);
			m_Modes.SaveTo(element.Children["modes"]);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			SelectionElement result = new SelectionElement();
			if (!m_IsDescriptionDefault) result.Description = m_Description;
			if (!m_IsPageDefault) result.Page = m_Page;
			// CopyTo fills the clone's own lists, which its constructor's Initialize already
			// parented to the clone.
			m_Attributes.CopyTo(result.m_Attributes);
			m_Orders.CopyTo(result.m_Orders);
			if (m_Filter != null) result.Filter = (FilterElement)m_Filter.Clone();
			foreach (ActionElement action in m_Actions)
			{
				// Each action is cloned and added to the clone's action list.
				result.m_Actions.Add((ActionElement)action.Clone());
			}
			m_Parameters.CopyTo(result.m_Parameters);
			return result;
		}

		public override string ToString()
		{
			return "Selection";
		}
	}
}
