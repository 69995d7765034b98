/*
 * Models one tab under a view and round-trips it to a pattern instance element. Initialize resets
 * the scalars and creates the orders, actions and parameters children, which always exist and are
 * parented to the tab. Transaction, attributes, modes and filter stay null until they are loaded
 * or assigned. LoadFrom re-initializes and then fills attributes and children by child name.
 * SaveTo writes the attributes, emits the optional children only when set, and writes the three
 * fixed children into child elements looked up by name. The tab finds its view and level through
 * Parent, and for grid use it falls back to the instance's own transaction.
 */
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A tab of a view (element "tab"): a "Tabular" one showing the record's attributes, or a
	/// "Grid" one listing the rows of a sub level or of a related transaction. Each tab is a web
	/// component named Wcname.
	/// </summary>
	public class TabElement : WorkWithElement, IGridObject
	{
		/// <summary>
		/// m_Code stays null until the constructor or a load sets it. The description and page
		/// flags let saving tell explicit values from defaults.
		/// </summary>
		private string m_Code;
		private string m_Name;
		private string m_Wcname;
		private string m_Description;
		private bool m_IsDescriptionDefault;
		private string m_Type;
		private string m_Page;
		private bool m_IsPageDefault;
		private TransactionElement m_Transaction;
		private AttributesElement m_Attributes;
		private ModesElement m_Modes;
		private OrdersElement m_Orders;
		private FilterElement m_Filter;
		private ActionsElement m_Actions;
		private ParametersElement m_Parameters;

		public TabElement()
		{
			Initialize();
		}

		/// <summary>
		/// ViewElement.AddTab uses this constructor. Initialize must run first because it resets
		/// the code to null.
		/// </summary>
		public TabElement(string code)
		{
			Initialize();
			m_Code = code;
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Code = null;
			m_Name = "";
			m_Wcname = "";
			m_Description = "";
			m_IsDescriptionDefault = true;
			m_Type = "Tabular";
			m_Page = "<default>";
			m_IsPageDefault = true;
			m_Transaction = null;
			m_Attributes = null;
			m_Modes = null;
			m_Filter = null;
			// Orders, actions and parameters always exist and are parented here, so load, save and
			// clone use them without null checks.
			m_Orders = new OrdersElement();
			m_Orders.Parent = this;
			m_Actions = new ActionsElement();
			m_Actions.Parent = this;
			m_Parameters = new ParametersElement();
			m_Parameters.Parent = this;
		}

		protected override string ElementType { get { return "Tab"; } }

		/// <summary>
		/// The tab's id among its view's tabs ("General", a level's or a transaction's name).
		/// </summary>
		public string Code { get { return m_Code; } }

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Wcname
		{
			get { return m_Wcname; }
			set { m_Wcname = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; m_IsDescriptionDefault = false; }
		}

		/// <summary>
		/// "Tabular" or "Grid".
		/// </summary>
		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		public string Page
		{
			get { return m_Page; }
			set { m_Page = value; m_IsPageDefault = false; }
		}

		public ViewElement View
		{
			get { return Parent as ViewElement; }
		}

		public LevelElement Level
		{
			get { return View != null ? View.Level : null; }
		}

		/// <summary>
		/// The transaction the tab shows when it is not the instance's own (a parallel or a
		/// related transaction).
		/// </summary>
		public TransactionElement Transaction
		{
			get { return m_Transaction; }
			// The setter reparents the assigned element to this tab; null is stored without
			// touching anything. Attributes, Modes and Filter follow the same pattern.
			set { m_Transaction = value; if (value != null) value.Parent = this; }
		}

		CaldaTro.Common.Objects.Transaction IGridObject.Transaction
		{
			// Uses the tab's own transaction when it has one, otherwise the instance's
			// transaction, so a tab without its own still reports one.
			get { return m_Transaction != null ? m_Transaction.Transaction : Instance.Transaction.Transaction; }
		}

		public bool CallsTransaction
		{
			// True whenever the grid transaction resolves to non-null, and that includes the
			// fallback to the instance's transaction.
			get { return ((IGridObject)this).Transaction != null; }
		}

		public AttributesElement Attributes
		{
			get { return m_Attributes; }
			set { m_Attributes = value; if (value != null) value.Parent = this; }
		}

		public ModesElement Modes
		{
			get { return m_Modes; }
			set { m_Modes = value; if (value != null) value.Parent = this; }
		}

		public FilterElement Filter
		{
			get { return m_Filter; }
			set { m_Filter = value; if (value != null) value.Parent = this; }
		}

		public OrdersElement Orders { get { return m_Orders; } }
		public ActionsElement Actions { get { return m_Actions; } }
		public ParametersElement Parameters { get { return m_Parameters; } }

		public string ObjectName
		{
			get { return m_Wcname; }
		}

		public ComponentType ComponentType
		{
			// Matches the Type string exactly: "Grid" and "Tabular" map to their kinds, and any
			// other text, including a different casing, maps to Unknown.
			get { return m_Type == "Grid" ? ComponentType.Grid : (m_Type == "Tabular" ? ComponentType.Tabular : ComponentType.Unknown); }
		}

		/// <summary>
		/// Creates the action, appends it to the tab's list and returns it so the caller can fill
		/// it in.
		/// </summary>
		public ActionElement AddAction(string name)
		{
			ActionElement action = new ActionElement(name);
			m_Actions.Add(action);
			return action;
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			// Resets first, so attributes and children missing from the element get the Initialize
			// defaults instead of earlier values.
			Initialize();
			BeginLoad(element);
			m_Code = element.Attributes.GetPropertyValue<string>("code");
			m_Name = element.Attributes.GetPropertyValue<string>("name");
			m_Wcname = element.Attributes.GetPropertyValue<string>("wcname");
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			m_Type = element.Attributes.GetPropertyValue<string>("type");
			m_Page = element.Attributes.GetPropertyValue<string>("page");
			m_IsPageDefault = element.Attributes.IsPropertyDefault("page");
			// Child names not in the switch are ignored. Optional children are created through
			// their setters, so they are parented to this tab before they load. A repeated
			// optional child replaces the earlier object.
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "transaction": Transaction = new TransactionElement(); m_Transaction.LoadFrom(childElement); break;
					case "attributes": Attributes = new AttributesElement(); m_Attributes.LoadFrom(childElement); break;
					case "modes": Modes = new ModesElement(); m_Modes.LoadFrom(childElement); break;
					case "filter": Filter = new FilterElement(); m_Filter.LoadFrom(childElement); break;
					case "orders": m_Orders.LoadFrom(childElement); break;
					case "actions": ActionElement.LoadActions(m_Actions, childElement); break;
					case "parameters": m_Parameters.LoadFrom(childElement); break;
				}
			}
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			// Code, name, wcname and type are passed as not default, so they are always written.
			SaveAttribute(element, "code", m_Code, false);
			SaveAttribute(element, "name", m_Name, false);
			SaveAttribute(element, "wcname", m_Wcname, false);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "type", m_Type, false);
			SaveAttribute(element, "page", m_Page, m_IsPageDefault);
			// Optional children get a new child element only when they are set. Orders, actions
			// and parameters are written into children looked up by name.
			if (m_Transaction != null)
			{
				m_Transaction.SaveTo(element.Children.AddNewElement("transaction"));
			}
			if (m_Attributes != null)
			{
				m_Attributes.SaveTo(element.Children.AddNewElement("attributes"));
			}
			if (m_Modes != null)
			{
				m_Modes.SaveTo(element.Children.AddNewElement("modes"));
			}
			if (m_Filter != null)
			{
				m_Filter.SaveTo(element.Children.AddNewElement("filter"));
			}
			m_Orders.SaveTo(element.Children["orders"]);
			ActionElement.SaveActions(m_Actions, element.Children["actions"]);
			m_Parameters.SaveTo(element.Children["parameters"]);
			EndSave(element);
		}

		/// <summary>
		/// Builds the copy through the setters, so an explicit description or page keeps its
		/// non-default flag. Transaction and filter are cloned, attributes are copied into a new
		/// element, and each action is cloned into the copy's list.
		/// </summary>
		public override IWorkWithInstanceElement Clone()
		{
			TabElement result = new TabElement(m_Code);
			result.Name = m_Name;
			result.Wcname = m_Wcname;
			if (!m_IsDescriptionDefault) result.Description = m_Description;
			result.Type = m_Type;
			if (!m_IsPageDefault) result.Page = m_Page;
			if (m_Transaction != null) result.Transaction = (TransactionElement)m_Transaction.Clone();
			if (m_Attributes != null)
			{
				result.Attributes = new AttributesElement();
				m_Attributes.CopyTo(result.Attributes);
			}
			if (m_Modes != null) result.Modes = new ModesElement();
			if (m_Filter != null) result.Filter = (FilterElement)m_Filter.Clone();
			m_Orders.CopyTo(result.m_Orders);
			foreach (ActionElement action in m_Actions)
			{
				result.m_Actions.Add((ActionElement)action.Clone());
			}
			m_Parameters.CopyTo(result.m_Parameters);
			return result;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
