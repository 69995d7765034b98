/*
 * Provides the object model for a grid's data settings: scalar properties with default flags, an
 * always-present Orders collection, and optional BreakBy, Search and Advanced sub-elements.
 * LoadFrom and SaveTo map these to a "GridData" PatternInstanceElement, with the sub-elements as
 * children named "orders", "breakBy", "search" and "advanced". Assigning any sub-element, or
 * constructing Orders in Initialize, sets its Parent to this grid, which lets descendants reach
 * Instance through this object's Parent. GetElement follows the same child names to return a
 * nested element from a path of segments.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Sits between an arbitrary parent element and the ordering, break-by and filter elements
	/// beneath it.
	/// </summary>
	public class GridDataElement : IWorkWithDevicesInstanceElement
	{
		#region Private attributes

		protected string m_ElementName;

		private string m_Name;
		private bool m_IsNameDefault;
		/// <summary>
		/// Defaults to 0 and is saved only after being set or loaded as non-default.
		/// </summary>
		private int m_AutoRefreshTime;
		private bool m_IsAutoRefreshTimeDefault;
		/// <summary>
		/// The orders property and search property start as null, so they are never saved until
		/// given a non-null value.
		/// </summary>
		private PatternTreeProperty m_OrdersProperty;
		private bool m_IsOrdersPropertyDefault;
		private string m_OrdersWebProperty;
		private bool m_IsOrdersWebPropertyDefault;
		private PatternTreeProperty m_SearchProperty;
		private bool m_IsSearchPropertyDefault;
		private string m_Conditions;
		private bool m_IsConditionsDefault;
		private string m_Basetrn;
		private bool m_IsBasetrnDefault;
		/// <summary>
		/// Orders is created on every Initialize and stays non-null, while the other three
		/// sub-elements stay null until assigned or loaded.
		/// </summary>
		private OrdersElement m_Orders;
		private BreakByElement m_BreakBy;
		private FilterSearchElement m_Search;
		private FilterAttributesElement m_Advanced;


		/// <summary>
		/// Typed as the general element interface, so a grid can belong to any element kind.
		/// </summary>
		private IWorkWithDevicesInstanceElement m_Parent;
		private string m_InternalPath;
		#endregion

		#region Constructors
		public GridDataElement()
		{
			Initialize();
		}


		public GridDataElement(string name)
		{
			Initialize();
			Name = name;
		}

		#endregion

		#region Initialization methods
		/// <summary>
		/// Resets all settings, creates a new empty Orders collection and clears the optional
		/// sub-elements; Parent and InternalPath are kept.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = ""+"<Unknown>";

			m_Name = ""+"";
			m_IsNameDefault = true;
			m_AutoRefreshTime = 0;
			m_IsAutoRefreshTimeDefault = true;
			m_OrdersProperty = null;
			m_IsOrdersPropertyDefault = true;
			m_OrdersWebProperty = ""+"";
			m_IsOrdersWebPropertyDefault = true;
			m_SearchProperty = null;
			m_IsSearchPropertyDefault = true;
			m_Conditions = ""+"";
			m_IsConditionsDefault = true;
			m_Basetrn = ""+"";
			m_IsBasetrnDefault = true;
			m_Orders = new OrdersElement();
			// Orders is linked to this grid and named "orders", the same name used for its child
			// element in the saved form.
			m_Orders.Parent = this;
			m_Orders.ElementName = ""+"orders";
			m_BreakBy = null;
			m_Search = null;
			m_Advanced = null;
			
		}
		#endregion

		#region Traverse methods

		/// <summary>
		/// Requires Parent to be set, and takes Instance from that parent.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get
			{
				return Parent.Instance;
			}
		}



		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}

		internal string ElementName
		{
			get { return m_ElementName; }
		}
		#endregion

		#region Properties

		#region Name property

		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get { return m_Name; }
			set 
			{
				m_Name = value;
				m_IsNameDefault = false;				
			}
		}
		#endregion

		#region AutoRefreshTime property

		/// <summary>
		/// Automatically refresh data each x seconds
		/// </summary>
		public int AutoRefreshTime
		{
			get { return m_AutoRefreshTime; }
			set 
			{
				m_AutoRefreshTime = value;
				m_IsAutoRefreshTimeDefault = false;				
			}
		}
		#endregion

		#region OrdersProperty property

		/// <summary>
		/// Orders' property
		/// </summary>
		public PatternTreeProperty OrdersProperty
		{
			get { return m_OrdersProperty; }
			set 
			{
				m_OrdersProperty = value;
				m_IsOrdersPropertyDefault = false;				
			}
		}
		#endregion

		#region OrdersWebProperty property

		/// <summary>
		/// Orders' web property
		/// </summary>
		public string OrdersWebProperty
		{
			get { return m_OrdersWebProperty; }
			set 
			{
				m_OrdersWebProperty = value;
				m_IsOrdersWebPropertyDefault = false;				
			}
		}
		#endregion

		#region SearchProperty property

		/// <summary>
		/// Same default-flag pattern as the other settings; setting null clears the flag but SaveTo
		/// still skips the null value.
		/// </summary>
		public PatternTreeProperty SearchProperty
		{
			get { return m_SearchProperty; }
			set 
			{
				m_SearchProperty = value;
				m_IsSearchPropertyDefault = false;				
			}
		}
		#endregion

		#region Conditions property

		public string Conditions
		{
			get { return m_Conditions; }
			set 
			{
				m_Conditions = value;
				m_IsConditionsDefault = false;				
			}
		}
		#endregion

		#region Basetrn property

		/// <summary>
		/// Transaction from which inherit common attributes and events.
		/// </summary>
		public string Basetrn
		{
			get { return m_Basetrn; }
			set 
			{
				m_Basetrn = value;
				m_IsBasetrnDefault = false;				
			}
		}
		#endregion

		#region Orders children element
		public OrdersElement Orders
		{
			get { return m_Orders; }
		}

		#endregion

		#region BreakByElement element

		/// <summary>
		/// Break by
		/// </summary>
		public BreakByElement BreakBy
		{
			get { return m_BreakBy; }
			// A non-null value is linked back to this grid, and null simply removes the break-by
			// element.
			set 
			{
				m_BreakBy = value;
				if (m_BreakBy != null)
				{
					m_BreakBy.Parent = this;
				}
			}
		}
		#endregion

		#region Search element

		public FilterSearchElement Search
		{
			get { return m_Search; }
			// Attaching a search element here is what gives it, and through it its attributes, a
			// route to Instance.
			set 
			{
				m_Search = value;
				if (m_Search != null)
				{
					m_Search.Parent = this;
				}
			}
		}
		#endregion

		#region Advanced element

		public FilterAttributesElement Advanced
		{
			get { return m_Advanced; }
			// Links a non-null advanced filter element back to this grid, like BreakBy and Search.
			set 
			{
				m_Advanced = value;
				if (m_Advanced != null)
				{
					m_Advanced.Parent = this;
				}
			}
		}
		#endregion
		#endregion

		#region Orders Add and Find methods 
		/// <summary>
		/// Adds an empty order to the Orders collection and returns it for the caller to fill in.
		/// </summary>
		public OrderElement AddOrder()
		{
			OrderElement element = new OrderElement();
			m_Orders.Add(element);
			return element;
		}

		public OrderElement AddOrder(string name)
		{
			OrderElement element = new OrderElement(name);
			m_Orders.Add(element);
			return element;
		}

		/// <summary>
		/// Searches the orders by Name using string equality.
		/// </summary>
		public OrderElement FindOrder(string name)
		{
			return Orders.Find(delegate (OrderElement orderElement) { return orderElement.Name == name; });
		}
		#endregion

		#region InternalPath property
		/// <summary>
		/// InternalPath property
		/// </summary>
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; } 
		}
		#endregion

		#region LoadFrom method

		/// <summary>
		/// Loads settings from a "GridData" element, then rebuilds Orders and the optional
		/// sub-elements from its children; any other type throws PatternInstanceException.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "GridData")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "GridData"));
			}

			// Clears earlier state, so a sub-element missing from the source ends up null after
			// loading.
			Initialize();

			m_ElementName = element.Name;

			m_Name = element.Attributes.GetPropertyValue<string>("name");
			m_IsNameDefault = element.Attributes.IsPropertyDefault("name");
			m_AutoRefreshTime = element.Attributes.GetPropertyValue<int>("autoRefreshTime");
			m_IsAutoRefreshTimeDefault = element.Attributes.IsPropertyDefault("autoRefreshTime");
			m_OrdersProperty = element.Attributes.GetPropertyValue<PatternTreeProperty>("ordersProperty");
			m_IsOrdersPropertyDefault = element.Attributes.IsPropertyDefault("ordersProperty");
			m_OrdersWebProperty = element.Attributes.GetPropertyValue<string>("ordersWebProperty");
			m_IsOrdersWebPropertyDefault = element.Attributes.IsPropertyDefault("ordersWebProperty");
			m_SearchProperty = element.Attributes.GetPropertyValue<PatternTreeProperty>("searchProperty");
			m_IsSearchPropertyDefault = element.Attributes.IsPropertyDefault("searchProperty");
			m_Conditions = element.Attributes.GetPropertyValue<string>("conditions");
			m_IsConditionsDefault = element.Attributes.IsPropertyDefault("conditions");
			m_Basetrn = element.Attributes.GetPropertyValue<string>("basetrn");
			m_IsBasetrnDefault = element.Attributes.IsPropertyDefault("basetrn");



			// Children are matched by name; unknown names are ignored, and a repeated name such as
			// two "breakBy" children leaves the last one loaded.
			foreach (PatternInstanceElement child in element.Children)
			{
				switch (child.Name)
				{
					case "orders":
						// Each child of the "orders" element becomes one OrderElement, whatever
						// that child is named.
						foreach (PatternInstanceElement orderChild in child.Children)
						{
							OrderElement orderElement = new OrderElement();
							orderElement.LoadFrom(orderChild);
							Orders.Add(orderElement);
						}
						break;
					case "breakBy":
						BreakByElement breakByElement = new BreakByElement();
						breakByElement.LoadFrom(child);
						// Assigning through the property sets the loaded element's Parent to this
						// grid.
						BreakBy = breakByElement;
						break;
					case "search":
						FilterSearchElement searchElement = new FilterSearchElement();
						searchElement.LoadFrom(child);
						Search = searchElement;
						break;
					case "advanced":
						FilterAttributesElement advancedElement = new FilterAttributesElement();
						advancedElement.LoadFrom(child);
						Advanced = advancedElement;
						break;
				}
			}
		}
		#endregion

		#region Save method
		/// <summary>
		/// Writes settings first, then children in the order orders, breakBy, search, advanced,
		/// matching the names LoadFrom expects.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "GridData")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "GridData"));
			}

			// Clears whatever the target element held before this grid is written.
			element.Initialize();

			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			SaveAttribute(element, "name", m_Name, m_IsNameDefault);
			// An int is never null, so a non-default AutoRefreshTime, including 0, is always
			// written.
			SaveAttribute(element, "autoRefreshTime", m_AutoRefreshTime, m_IsAutoRefreshTimeDefault);
			SaveAttribute(element, "ordersProperty", m_OrdersProperty, m_IsOrdersPropertyDefault);
			SaveAttribute(element, "ordersWebProperty", m_OrdersWebProperty, m_IsOrdersWebPropertyDefault);
			SaveAttribute(element, "searchProperty", m_SearchProperty, m_IsSearchPropertyDefault);
			SaveAttribute(element, "conditions", m_Conditions, m_IsConditionsDefault);
			SaveAttribute(element, "basetrn", m_Basetrn, m_IsBasetrnDefault);
			

			//serialize orders children element
			if (m_Orders != null)
			{
				//the elemnt should be created if it has children
				if (m_Orders.Count > 0)
				{
					// The "orders" child is created only when there is at least one order, so an
					// empty list leaves no such child in the saved form.
					element.Children.AddNewElement("orders");
				}
				foreach (OrderElement orderElement in Orders)
				{
					// Looks up the "orders" child by name for each order; the loop runs only when
					// Count is above zero, so that child exists by then.
					PatternInstanceElement orderPatternInstanceElement = element.Children["orders"].Children.AddNewElement("order");
					orderElement.SaveTo(orderPatternInstanceElement);
				}
			}

			//serialize breakBy children element
			if (m_BreakBy != null)
			{
				// Each optional sub-element that is present gets a fresh child element, which is
				// filled by that sub-element's SaveTo.
				PatternInstanceElement breakByPatternInstanceElement = element.Children.AddNewElement("breakBy");
				m_BreakBy.SaveTo(breakByPatternInstanceElement);
			}
			
			//serialize search children element
			if (m_Search != null)
			{
				PatternInstanceElement searchPatternInstanceElement = element.Children.AddNewElement("search");
				m_Search.SaveTo(searchPatternInstanceElement);
			}
			
			//serialize advanced children element
			if (m_Advanced != null)
			{
				PatternInstanceElement advancedPatternInstanceElement = element.Children.AddNewElement("advanced");
				m_Advanced.SaveTo(advancedPatternInstanceElement);
			}
			// Records the saved element's path before the serializing marker is cleared.
			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone method

		/// <summary>
		/// Copies settings through the setters, so every copied value is marked non-default; orders
		/// and present sub-elements are cloned, and the copy has no Parent.
		/// </summary>
		public GridDataElement Clone()
		{
			GridDataElement newElement = new GridDataElement();

			newElement.Name = this.Name;
			newElement.AutoRefreshTime = this.AutoRefreshTime;
			newElement.OrdersProperty = this.OrdersProperty;
			newElement.OrdersWebProperty = this.OrdersWebProperty;
			newElement.SearchProperty = this.SearchProperty;
			newElement.Conditions = this.Conditions;
			newElement.Basetrn = this.Basetrn;

			// Orders are cloned one by one into the copy's own Orders collection, created by its
			// constructor.
			foreach (OrderElement orderElement in this.Orders)
			{
				newElement.Orders.Add(orderElement.Clone());
			}

			// Optional sub-elements are cloned only when present, and the setter links each clone
			// to the new grid.
			if (this.BreakBy != null)
			{
				newElement.BreakBy = this.BreakBy.Clone();
			}

			if (this.Search != null)
			{
				newElement.Search = this.Search.Clone();
			}

			if (this.Advanced != null)
			{
				newElement.Advanced = this.Advanced.Clone();
			}

			return newElement;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}
		#endregion
		
		#region GetElement method

		/// <summary>
		/// Follows a list of path segments, removing each segment it consumes; an empty path
		/// returns this grid.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}

			string childName;
			int childIndex;
			// Splits the first segment into a name and an index; the index matters only for
			// orders.
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "orders":
					// A path ending at "orders" returns the OrdersElement collection itself.
					if (path.Count == 0)
					{
						return Orders;
					}
					string indexChildName;
					int indexChildIndex;
					WorkWithDevicesInstance.ParseChildPath(path[0], out indexChildName, out indexChildIndex);
					// The next segment must be named "order"; for example, "orders" followed by an
					// "order" segment with index 1 selects Orders[1] and passes the rest of the
					// path to it.
					if (indexChildName != "order")
					{
						throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName + "/" + indexChildName, this.GetType()));
					}
					path.RemoveAt(0);
					// An index below 0 or at least Count returns null.
					if (Orders != null && indexChildIndex >= 0 && indexChildIndex < Orders.Count)
					{
						return Orders[indexChildIndex].GetElement(path);
					}
					return null;

				// Missing optional sub-elements return null, while present ones receive the rest
				// of the path.
				case "breakBy":
					if (this.BreakBy != null)
					{
						return this.BreakBy.GetElement(path);
					}
					return null;

				case "search":
					if (this.Search != null)
					{
						return this.Search.GetElement(path);
					}
					return null;

				case "advanced":
					if (this.Advanced != null)
					{
						return this.Advanced.GetElement(path);
					}
					return null;
			}
			// An unknown child name throws PatternInstanceException.
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, this.GetType()));
		}
		#endregion

		/// <summary>
		/// Shows the loaded element name, which stays "&lt;Unknown&gt;" for a grid that was never
		/// loaded.
		/// </summary>
		public override string ToString()
		{
			return ElementName;
		}
	}
}
