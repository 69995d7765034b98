/*
 * In-memory model of a dashboard pattern instance and its notifications collection, loaded from
 * and saved to the Dashboard root element of a PatternInstance. Each scalar setting is kept beside
 * an Is...Default flag. Setters clear that flag, LoadFrom copies both the value and the flag from
 * the element's attributes, and SaveTo writes only non-null values whose flag is false.
 * Notification actions and the items element are child objects whose Parent is set to the
 * dashboard when they are added or assigned. GetElement resolves an element's internal path, such
 * as Dashboard/notifications/Action[2], to the matching object by walking these children.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using System;
using System.Text.RegularExpressions;

namespace Jalnora.Patterns.Dashboard
{

	/// <summary>
	/// Root of the element tree: as an IDashboardInstanceElement it is its own Instance and has a
	/// null Parent.
	/// </summary>
	public class DashboardInstance : IDashboardInstanceElement
	{
		/// <summary>
		/// String values for the adsPosition attribute; Initialize sets Bottom as the default.
		/// </summary>
		public static class AdsPositionValue
		{
			public const string Top = "Top";
			public const string Bottom = "Bottom";
		}
		/// <summary>
		/// Values for the Control attribute; PlatformDefault is the initial value.
		/// </summary>
		public static class ControlValue
		{
			public const string PlatformDefault = "Platform Default";
			public const string List = "List";
			public const string Table = "Table";
			public const string Tabs = "Tabs";
		}
		#region Variables
		/// <summary>
		/// Set once by the constructor and used to resolve image references and theme-class names.
		/// </summary>
		private readonly KBModel m_Model;
		private Module m_Module;
		private int m_Id;
		private string m_Name;

		protected string m_ElementName;
		/// <summary>
		/// Each Is...Default flag starts true and becomes false when a setter runs, and it decides
		/// whether SaveTo writes the paired attribute.
		/// </summary>
		private string m_Title;
		private bool m_IsTitleDefault;
		private Image m_Background;
		/// <summary>
		/// Images are held both as resolved objects and as references; after LoadFrom only the
		/// reference is set, and the getter resolves the image on demand.
		/// </summary>
		private KBObjectReference m_BackgroundReference;
		private bool m_IsBackgroundDefault;
		private Image m_Header;
		private KBObjectReference m_HeaderReference;
		private bool m_IsHeaderDefault;
		private PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;
		private string m_Control;
		private bool m_IsControlDefault;
		bool m_ShowApplicationBars;
		bool m_IsShowApplicationBarsDefault;
		PatternThemeClassReference m_ApplicationBarsClass;
		bool m_IsApplicationBarsClassDefault;
		private bool m_ShowAds;
		private bool m_IsShowAdsDefault;
		private string m_AdsPosition;
		private bool m_IsAdsPositionDefault;
		private NotificationsElement m_Notifications;
		private ItemsElement m_Items;

		/// <summary>
		/// Splits a path segment such as Action[3] into a name group and an optional bracketed
		/// numeric index group.
		/// </summary>
		private static Regex ms_Regex = new Regex(@"(?<name>\w*)(\[(?<index>[0-9]+)\])?");

		/// <summary>
		/// Path of the element this dashboard was last loaded from or saved to.
		/// </summary>
		private string m_InternalPath;
		#endregion

		#region Constructors
		/// <summary>
		/// Starts in the model's root module with all defaults; LoadFrom later replaces the module
		/// with the instance's own.
		/// </summary>
		public DashboardInstance(KBModel model)
		{
			m_Model = model;
			m_Module = model.RootModule;
			Initialize();
		}

		public DashboardInstance(PatternInstance instance)
			: this(instance.Model)
		{
			// Initialize has already run in the chained constructor, and LoadFrom runs it again
			// before reading.
			LoadFrom(instance);
		}

		/// <summary>
		/// Resets every setting to its default with its flag set to true, and creates empty
		/// Notifications and Items children parented to this dashboard. Notifications needs its
		/// Parent set before any action is added.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Title = "";
			m_IsTitleDefault = true;
			m_Background = null;
			m_BackgroundReference = null;
			m_IsBackgroundDefault = true;
			m_Header = null;
			m_HeaderReference = null;
			m_IsHeaderDefault = true;
			m_Class = null;
			m_IsClassDefault = true;
			m_Control = ControlValue.PlatformDefault;
			m_IsControlDefault = true;
			m_ShowApplicationBars = true;
			m_IsShowApplicationBarsDefault = true;
			m_ApplicationBarsClass = null;
			m_IsApplicationBarsClassDefault = true;
			m_ShowAds = true;
			m_IsShowAdsDefault = true;
			m_AdsPosition = AdsPositionValue.Bottom;
			m_IsAdsPositionDefault = true;
			m_Notifications = new NotificationsElement();
			m_Notifications.Parent = this;
			m_Notifications.ElementName = "notifications";
			m_Items = new ItemsElement();
			m_Items.Parent = this;
		}
		#endregion

		#region Properties
		public KBModel Model
		{
			get
			{
				return m_Model;
			}
		}

		public Module Module
		{
			get
			{
				return m_Module;
			}
		}

		/// <summary>
		/// Stays zero unless the dashboard was loaded from a PatternInstance, which is the only
		/// place m_Id is assigned.
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			internal set
			{
				m_Name = value;
			}
		}

		DashboardInstance IDashboardInstanceElement.Instance
		{
			get { return this; }
		}

		IDashboardInstanceElement IDashboardInstanceElement.Parent
		{
			get { return null; }
		}

		internal string ElementName
		{
			get
			{
				return m_ElementName;
			}
		}

		public string Title
		{
			get
			{
				return m_Title;
			}
			set
			{
				m_Title = value;
				m_IsTitleDefault = false;
			}
		}

		public Image Background
		{
			get
			{
				// The image is resolved through the model once and then cached. Assigning null
				// clears both the image and the reference but still marks the value as
				// non-default.
				if (m_Background == null && m_BackgroundReference != null)
					m_Background = (Image)m_BackgroundReference.GetKBObject(Model);
				return m_Background;
			}
			set
			{
				m_Background = value;
				m_BackgroundReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsBackgroundDefault = false;
			}
		}

		public string BackgroundName
		{
			get { return (Background != null) ? Background.Name : null; }
		}

		public Image Header
		{
			get
			{
				if (m_Header == null && m_HeaderReference != null)
					m_Header = (Image)m_HeaderReference.GetKBObject(Model);
				return m_Header;
			}
			set
			{
				m_Header = value;
				m_HeaderReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsHeaderDefault = false;
			}
		}

		public string HeaderName
		{
			get { return (Header != null) ? Header.Name : null; }
		}

		public PatternThemeClassReference ClassReference
		{
			get
			{
				return m_Class;
			}
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}
		/// <summary>
		/// Reads as the reference's string form for the model, or an empty string when unset.
		/// Assigning null is ignored and leaves the flag unchanged, unlike ClassReference, which
		/// accepts null and clears the flag.
		/// </summary>
		public string Class
		{
			get
			{
				if (m_Class != null)
					return m_Class.ToString(Model);
				return string.Empty;
			}
			set
			{
				if (value != null)
				{
					m_Class = new PatternThemeClassReference(Model, value);
					m_IsClassDefault = false;
				}
			}
		}
		public string Control
		{
			get
			{
				return m_Control;
			}
			set
			{
				m_Control = value;
				m_IsControlDefault = false;
			}
		}

		public bool ShowApplicationBars
		{
			get
			{
				return m_ShowApplicationBars;
			}
			set
			{
				m_ShowApplicationBars = value;
				m_IsShowApplicationBarsDefault = false;
			}
		}

		public PatternThemeClassReference ApplicationBarsClassReference
		{
			get
			{
				return m_ApplicationBarsClass;
			}
			set
			{
				m_ApplicationBarsClass = value;
				m_IsApplicationBarsClassDefault = false;
			}
		}
		/// <summary>
		/// Follows the same rules as Class, but for the application bars theme class.
		/// </summary>
		public string ApplicationBarsClass
		{
			get
			{
				if (m_ApplicationBarsClass != null)
					return m_ApplicationBarsClass.ToString(Model);
				return string.Empty;
			}
			set
			{
				if (value != null)
				{
					m_ApplicationBarsClass = new PatternThemeClassReference(Model, value);
					m_IsApplicationBarsClassDefault = false;
				}
			}
		}

		public bool ShowAds
		{
			get
			{
				return m_ShowAds;
			}
			set
			{
				m_ShowAds = value;
				m_IsShowAdsDefault = false;
			}
		}

		public string AdsPosition
		{
			get
			{
				return m_AdsPosition;
			}
			set
			{
				m_AdsPosition = value;
				m_IsAdsPositionDefault = false;
			}
		}

		public NotificationsElement Notifications
		{
			get
			{
				return m_Notifications;
			}
		}

		public ItemsElement Items
		{
			get
			{
				return m_Items;
			}
			set
			{
				// Null is rejected, so Items can never be cleared, and the new element is parented
				// to this dashboard.
				if (value == null)
					throw new ArgumentNullException(nameof(value));
				m_Items = value;
				m_Items.Parent = this;
			}
		}

		#endregion

		/// <summary>
		/// Adding to Notifications raises ItemAdded, which sets the new action's Parent to this
		/// dashboard.
		/// </summary>
		public ActionElement AddAction()
		{
			ActionElement actionItem = new ActionElement();
			m_Notifications.Add(actionItem);
			return actionItem;
		}
		public ActionElement AddAction(string name)
		{
			ActionElement actionItem = new ActionElement(name);
			m_Notifications.Add(actionItem);
			return actionItem;
		}
		/// <summary>
		/// Returns the collection's Find result for an exact, case-sensitive Name match.
		/// </summary>
		public ActionElement FindAction(string name)
		{
			return Notifications.Find((actionElement) => { return actionElement.Name == name; });
		}

		#region Methods
		/// <summary>
		/// Takes Id, Name and Module from the instance and all settings from the root element of
		/// its pattern part.
		/// </summary>
		private void LoadFrom(PatternInstance instance)
		{
			Initialize();
			m_Id = instance.Id;
			m_Name = instance.Name;
			m_Module = instance.Module;
			LoadFrom(instance.PatternPart.RootElement);
		}

		/// <summary>
		/// Writes only the settings; Id, Name and Module are not written back to the instance.
		/// </summary>
		public void SaveTo(PatternInstance instance)
		{
			SaveTo(instance.PatternPart.RootElement);
		}

		public string InternalPath
		{
			get
			{
				return m_InternalPath;
			}
			internal set
			{
				m_InternalPath = value;
			}
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null)
				throw new ArgumentNullException(nameof(element));
			// Only an element of type Dashboard is accepted; all state is reset before each
			// attribute's value and default flag are copied.
			if (element.Type != "Dashboard")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "Dashboard"));
			Initialize();
			m_ElementName = element.Name;
			m_Title = element.Attributes.GetPropertyValue<string>("Title");
			m_IsTitleDefault = element.Attributes.IsPropertyDefault("Title");
			m_BackgroundReference = element.Attributes.GetPropertyValue<KBObjectReference>("BackgroundReference");
			// The value and its default flag are both read from "BackgroundReference".
			m_IsBackgroundDefault = element.Attributes.IsPropertyDefault("BackgroundReference");
			m_HeaderReference = element.Attributes.GetPropertyValue<KBObjectReference>("HeaderReference");
			m_IsHeaderDefault = element.Attributes.IsPropertyDefault("HeaderReference");
			m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("Class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("Class");
			m_Control = element.Attributes.GetPropertyValue<string>("Control");
			m_IsControlDefault = element.Attributes.IsPropertyDefault("Control");
			m_ShowApplicationBars = element.Attributes.GetPropertyValue<bool>("showApplicationBars");
			m_IsShowApplicationBarsDefault = element.Attributes.IsPropertyDefault("showApplicationBars");
			m_ApplicationBarsClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("applicationBarsClass");
			m_IsApplicationBarsClassDefault = element.Attributes.IsPropertyDefault("applicationBarsClass");
			m_ShowAds = element.Attributes.GetPropertyValue<bool>("showAds");
			m_IsShowAdsDefault = element.Attributes.IsPropertyDefault("showAds");
			m_AdsPosition = element.Attributes.GetPropertyValue<string>("adsPosition");
			m_IsAdsPositionDefault = element.Attributes.IsPropertyDefault("adsPosition");
			// Children other than notifications and items are ignored. Each child of notifications
			// is loaded as an action and added, which also sets its Parent. A loaded items element
			// replaces the one created by Initialize.
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "notifications":
						foreach (PatternInstanceElement action in childElement.Children)
						{
							ActionElement actionItem = new ActionElement();
							actionItem.LoadFrom(action);
							Notifications.Add(actionItem);
						}
						break;
					case "items":
						{
							ItemsElement items = new ItemsElement();
							items.LoadFrom(childElement);
							this.Items = items;
							break;
						}
				}
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException(nameof(element));
			if (element.Type != "Dashboard")
				throw new PatternInstanceException($"Objects of class '{GetType().FullName}' can only be saved to elements of type '{"Dashboard"}'");
			element.Initialize();
			// Attributes are written silently, between setting and resetting the
			// PatternInstanceElementIsSerializing property.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			// An untouched Initialize default, such as Bottom for adsPosition, is never stored
			// explicitly, because its flag is still true.
			SaveAttribute(element, "Title", m_Title, m_IsTitleDefault);
			SaveAttribute(element, "BackgroundReference", m_BackgroundReference, m_IsBackgroundDefault);
			SaveAttribute(element, "HeaderReference", m_HeaderReference, m_IsHeaderDefault);
			SaveAttribute(element, "Class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "Control", m_Control, m_IsControlDefault);
			SaveAttribute(element, "showApplicationBars", m_ShowApplicationBars, m_IsShowApplicationBarsDefault);
			SaveAttribute(element, "applicationBarsClass", m_ApplicationBarsClass, m_IsApplicationBarsClassDefault);
			SaveAttribute(element, "showAds", m_ShowAds, m_IsShowAdsDefault);
			SaveAttribute(element, "adsPosition", m_AdsPosition, m_IsAdsPositionDefault);
			if (m_Notifications != null)
			{
				// The notifications child is created only when at least one action exists; with
				// zero actions the loop below never runs, so its lookup by name is not reached.
				if (m_Notifications.Count > 0)
					element.Children.AddNewElement("notifications");
				foreach (ActionElement action in Notifications)
				{
					PatternInstanceElement actionItemElement = element.Children["notifications"].Children.AddNewElement("Action");
					action.SaveTo(actionItemElement);
				}
			}

			if (m_Items != null)
			{
				// Unlike notifications, the items child is fetched by name here instead of being
				// added.
				PatternInstanceElement itemsElement = element.Children["items"];
				m_Items.SaveTo(itemsElement);
			}

			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes the attribute only when it is not flagged as default and is not null; a boxed
		/// bool is never null, so only its flag matters.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if ((isAttDefault == false) && (attValue != null))
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}

		/// <summary>
		/// Copies through the public setters, so every copied setting is flagged non-default even
		/// where it was default here. Id, Name, InternalPath and Module are not copied, and the
		/// clone stays in the root module. Each action and the items element are cloned as well.
		/// </summary>
		public DashboardInstance Clone()
		{
			DashboardInstance dashboard = new DashboardInstance(Model);
			dashboard.Title = Title;
			dashboard.Background = Background;
			dashboard.Header = Header;
			dashboard.ClassReference = ClassReference;
			dashboard.Control = Control;
			dashboard.ShowApplicationBars = ShowApplicationBars;
			dashboard.ApplicationBarsClassReference = ApplicationBarsClassReference;
			dashboard.ShowAds = ShowAds;
			dashboard.AdsPosition = AdsPosition;
			foreach (ActionElement item in Notifications)
			{
				dashboard.Notifications.Add(item.Clone());
			}
			dashboard.Items = this.Items.Clone();
			return dashboard;
		}

		IDashboardInstanceElement IDashboardInstanceElement.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Example: the internal path /Dashboard/notifications/Action[2] splits into Dashboard,
		/// notifications and Action[2]. The leading Dashboard is dropped, and the rest is resolved
		/// by the list overload. A null result is returned as null, but a non-null result of the
		/// wrong type throws.
		/// </summary>
		public TElement GetElement<TElement>(PatternInstanceElement element) where TElement : class
		{
			if (element == null)
				throw new ArgumentNullException(nameof(element));
			string path = element.InternalPath;

			List<string> basePath = new List<string>(path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
			if (basePath.Count < 1 || basePath[0] != "Dashboard")
				throw new PatternInstanceException(string.Format("Element with path {0} not found in instance", element.Path));

			basePath.RemoveAt(0);
			object result = GetElement(basePath);

			TElement originalTypeResult = result as TElement;

			if (result != null && originalTypeResult == null)
				throw new PatternInstanceException(string.Format("Element with path {0} is not of type {1}", path, typeof(TElement).FullName));

			return (TElement)result;
		}

		/// <summary>
		/// Example: Action[2] gives the name Action and the index 1, and items gives the index 0.
		/// If the name group is empty, the whole segment is kept as the name. If the index does not
		/// fit an int, TryParse leaves it at 0.
		/// </summary>
		internal static void ParseChildPath(string childPath, out string childName, out int childIndex)
		{
			Match match = ms_Regex.Match(childPath);
			childName = childPath;
			if (match.Groups["name"].Length > 0)
				childName = match.Groups["name"].Value;
			childIndex = 0;
			if (match.Groups["index"].Length > 0)
			{
				if (int.TryParse(match.Groups["index"].Value, out childIndex))
				{
					childIndex = childIndex - 1; //El indice de los hijos en la ruta es 1-based (no 0-based)
				}
			}
		}

		/// <summary>
		/// Consumes the list from its front, so the caller's list is shortened; an empty list
		/// resolves to this dashboard itself.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childName;
			int childIndex;

			ParseChildPath(path[0], out childName, out childIndex);

			path.RemoveAt(0);

			switch (childName)
			{
				// Under notifications, the next segment must be named Action. An index outside the
				// collection returns null instead of throwing, and the remaining segments are
				// resolved by that action.
				case "notifications":
					if (path.Count == 0)
						return Notifications;
					else
					{
						string actionItemName;
						int actionItemIndex;

						ParseChildPath(path[0], out actionItemName, out actionItemIndex);
						if (actionItemName != "Action")
							throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName + "/" + actionItemName, GetType()));
						path.RemoveAt(0);
						if (Notifications != null && actionItemIndex >= 0 && actionItemIndex < Notifications.Count)
							return Notifications[actionItemIndex].GetElement(path);
						return null;
					}
				case "items":
					if (Items == null)
						return null;
					return Items.GetElement(path);
			}
			// Any first segment other than notifications or items throws.
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion Methods

		public override string ToString()
		{
			return "Dashboard";
		}
	}

	/// <summary>
	/// ActionElements owned by a dashboard. The ItemAdded handler sets each added action's Parent
	/// to the owning dashboard, and it throws if this collection has no Parent yet, so Parent must
	/// be assigned before any Add.
	/// </summary>
	public class NotificationsElement : BaseCollection<ActionElement>
	{
		#region Variables
		protected string m_ElementName;
		private DashboardInstance m_Parent;
		#endregion

		#region Constructors
		internal NotificationsElement()
		{
			Initialize();
		}

		private void Initialize()
		{
			m_ElementName = "<Unknown>";
			// The handler is attached once per construction, because Initialize is private and is
			// called only by the constructor.
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<ActionElement>>(Collection_ItemAdded);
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

		public DashboardInstance Parent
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
		#endregion

		#region Events
		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<ActionElement> e)
		{
			if (Parent == null)
				throw new PatternInstanceException("Parent of NotificationsElement must be set before adding elements.");
			e.Data.Parent = Parent;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Returns the collection's Find result for an exact Name match, the same as
		/// DashboardInstance.FindAction.
		/// </summary>
		public ActionElement FindAction(string name)
		{
			return Find((actionItem) => { return actionItem.Name == name; });
		}
		#endregion

		public override string ToString()
		{
			return "Notifications";
		}
	}
}
