/*
 * Represents a simple grid layout element and its items as objects that load from and save to
 * PatternInstanceElement nodes. Each scalar attribute is stored next to an "is default" flag.
 * LoadFrom copies the value and the flag from the node, every setter clears the flag, and SaveTo
 * writes an attribute only when the flag is cleared and the value is non-null. The grid's item
 * collection has an ItemAdded handler that makes the grid each item's Parent, so Instance and
 * Class can be resolved through the parent chain. GetElement follows a list of child path segments
 * down to one item, and Clone copies attributes and items into a new object with no parent.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
	using Jalnora.Common.Collections;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.CustomTypes;
	using Jalnora.Packages.Patterns;
	using Jalnora.Packages.Patterns.Objects;
	using Jalnora.Packages.Patterns.Specification;
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Xml.Serialization;

	public class LayoutSimpleGridElement : IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Node passed to the last LoadFrom, read by ST_Collection. It is assigned only in
		/// OnLoadedFrom and Initialize does not reset it, so it stays null until the first load.
		/// </summary>
		PatternInstanceElement m_Element;
		private string m_CustomProps;

		/// <summary>
		/// Passes the loaded node together with Collection to LayoutGridElement.ConvertCollection.
		/// On an object that was never loaded, such as a clone, the node passed is null.
		/// </summary>
		public string ST_Collection
		{
			get { return LayoutGridElement.ConvertCollection(m_Element, Collection); }
		}

		/// <summary>
		/// Runs as the final step of LoadFrom, after all items are built, and caches the
		/// custom-properties string read from the node.
		/// </summary>
		private void OnLoadedFrom(PatternInstanceElement element)
		{
			m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);
			m_Element = element;
		}

		/// <summary>
		/// Returns the string cached at load time. Initialize does not touch it, so it is null on
		/// new or cloned objects.
		/// </summary>
		public string ST_CustomProperties
		{
			get { return m_CustomProps; }
		}

		#region Constructors

		public LayoutSimpleGridElement()
		{
			Initialize();
		}

		public LayoutSimpleGridElement(string id)
		{
			Initialize();
			this.Id = id;
		}
		#endregion
		#region Exposed attributes

		internal string ElementName { get { return m_ElementName; } }
		protected string m_ElementName;
		/// <summary>
		/// Resets every attribute to empty or null with its default flag set. It also replaces
		/// m_Items with a new empty collection and subscribes Items_ItemAdded, so every later Add
		/// assigns Parent. Because LoadFrom calls this first, no items from an earlier load remain.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Id = "";
			m_IsIdDefault = true;

			m_ControlName = "";
			m_IsControlNameDefault = true;

			m_Class = null;
			m_IsClassDefault = true;

			m_Collection = null;
			m_IsCollectionDefault = true;

			m_Items = new BaseCollection<LayoutSimpleGridItemElement>();
			m_Items.ItemAdded += Items_ItemAdded;
		}
		/// <summary>
		/// Resolved through Parent, so Parent must be set before Instance or Class is read.
		/// Otherwise the access throws.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get { return this.Parent.Instance; }
		}

		IWorkWithDevicesInstanceElement m_Parent;
		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}
		private string m_Id;
		private bool m_IsIdDefault;
		/// <summary>
		/// The setter clears the default flag even when the value does not change. Example: a new
		/// object has Id "" marked default, so SaveTo skips it; after Id = "" the flag is false and
		/// SaveTo writes "".
		/// </summary>
		public string Id
		{
			get { return m_Id; }
			set
			{
				m_Id = value;
				m_IsIdDefault = false;
			}
		}

		private string m_ControlName;
		private bool m_IsControlNameDefault;
		public string ControlName
		{
			get { return m_ControlName; }
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}
        
		private PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;
		public	PatternThemeClassReference ClassReference
		{
			get { return m_Class; }
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}
		/// <summary>
		/// Formats m_Class against the instance model and returns empty when there is no reference.
		/// The setter ignores null, so assigning null neither clears the reference nor changes its
		/// flag; to clear it, assign ClassReference = null.
		/// </summary>
		public string Class
		{
			get
			{
				if (m_Class != null)
				{
					return m_Class.ToString(Instance.Model);
				}
				return string.Empty;
			}
			set
			{
				if (value != null)
				{
					m_Class = new PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}

		}
        
		private StringValue m_Collection;
		private bool m_IsCollectionDefault;
		public StringValue Collection
		{
			get { return m_Collection; }
			set
			{
				m_Collection = value;
				m_IsCollectionDefault = false;
			}
		}

		private BaseCollection<LayoutSimpleGridItemElement> m_Items;
		public IBaseCollection<LayoutSimpleGridItemElement> Items
		{
			get
			{
				return m_Items;
			}
		}

		/// <summary>
		/// Adding through m_Items raises ItemAdded, which sets the new item's Parent to this grid.
		/// </summary>
		public LayoutSimpleGridItemElement AddLayoutSimpleGridItem()
		{
			LayoutSimpleGridItemElement newElement = new LayoutSimpleGridItemElement();
			(m_Items).Add(newElement);
			return newElement;
		}
		public LayoutSimpleGridItemElement AddLayoutSimpleGridItem(string id)
		{
			LayoutSimpleGridItemElement newElement = new LayoutSimpleGridItemElement(id);
			(m_Items).Add(newElement);
			return newElement;
		}

		/// <summary>
		/// Compares Id with string ==, which is an ordinal, case-sensitive match.
		/// </summary>
		public LayoutSimpleGridItemElement FindLayoutSimpleGridItem(string id)
		{
			return Items.Find((delegate(LayoutSimpleGridItemElement layoutSimpleGridItemElement) { return layoutSimpleGridItemElement.Id == id; }));

		}
        /// <summary>
        /// Adds from AddLayoutSimpleGridItem, LoadFrom and Clone all pass through the subscribed
        /// collection, so this handler is what lets each item reach Instance.
        /// </summary>
        void Items_ItemAdded(object sender, CollectionItemEventArgs<LayoutSimpleGridItemElement> e)
        {
            e.Data.Parent = this;
        }

		internal string m_InternalPath;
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
		/// <summary>
		/// Checks the node type, resets state, reads four attributes with their default flags, then
		/// builds one item for each child named "item". OnLoadedFrom runs last so that it sees a
		/// fully loaded object.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutSimpleGrid")
			{
				throw new PatternInstanceException(string.Format(CultureInfo.CurrentCulture, "Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutSimpleGrid"));
			}

			Initialize();
			m_ElementName = element.Name;

			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");
			m_Collection = element.Attributes.GetPropertyValue<StringValue>("collection");
			m_IsCollectionDefault = element.Attributes.IsPropertyDefault("collection");
            
			// Dispatches on the child's Name, not its Type. Children with other names are skipped
			// without error, and the item's own LoadFrom then checks the child's Type.
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "item":
						{
							LayoutSimpleGridItemElement newElement = new LayoutSimpleGridItemElement();
							newElement.LoadFrom(childElement);
							Items.Add(newElement);
						} break;
				}
			}
			OnLoadedFrom(element);
		}

		/// <summary>
		/// Clears the node with element.Initialize, writes the attributes, then appends one new
		/// "item" child per item in collection order. InternalPath is copied back from the node
		/// after the children have been added.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "LayoutSimpleGrid")
			{
				throw new PatternInstanceException(string.Format(CultureInfo.CurrentCulture, "Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutSimpleGrid"));
			}
			element.Initialize();

			// This marker is set silently before the attribute writes and reset silently at the
			// end of SaveTo.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			SaveAttribute(element, "id", m_Id, m_IsIdDefault);
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "collection", m_Collection, m_IsCollectionDefault);
			
			if (m_Items != null)
			{
				foreach (LayoutSimpleGridItemElement itemElement in Items)
				{
					PatternInstanceElement childElement = element.Children.AddNewElement("item");
					itemElement.SaveTo(childElement);
				}
			}
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes only when the flag is cleared and the value is non-null; otherwise the node keeps
		/// the state left by element.Initialize. Example: ControlName = null clears the flag, but
		/// nothing is written.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if ((!isAttDefault) && (attValue != null))
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		/// <summary>
		/// Copies go through the setters, so every default flag on the clone is cleared. Example: a
		/// source whose id was default "" gives a clone whose SaveTo writes id "". Parent,
		/// InternalPath, ElementName and the cached custom properties are not copied. Each cloned
		/// item gets the new grid as Parent via ItemAdded.
		/// </summary>
		public LayoutSimpleGridElement Clone()
		{
			LayoutSimpleGridElement newElement = new LayoutSimpleGridElement();
			newElement.Id = this.Id;
			newElement.ControlName = this.ControlName;
			newElement.ClassReference = this.ClassReference;
			newElement.Collection = this.Collection;
			foreach (LayoutSimpleGridItemElement srcChild in this.Items)
			{
				newElement.Items.Add(srcChild.Clone());
			}
			return newElement;
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}
		/// <summary>
		/// An empty path returns this grid. Otherwise the first segment is split by ParseChildPath
		/// into a name and an index and then removed, so the caller's list is consumed. An index
		/// outside the item range returns null, and an unknown name throws.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childName;
			int childIndex;
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "item":
					{
						if (Items != null && childIndex >= 0 && childIndex < Items.Count)
							return Items[childIndex].GetElement(path);
						else
							return null;
					}
				default: throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, this.GetType()));
			}
		}
		/// <summary>
		/// Shows ControlName, which is the empty string on a fresh object.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}", this.ControlName);
		}
	}
	/// <summary>
	/// One column entry of the grid. It follows the same flag-per-attribute load and save scheme as
	/// the grid but has no children.
	/// </summary>
	public class LayoutSimpleGridItemElement : IWorkWithDevicesInstanceElement
	{
		private string m_CustomProps;
		private string m_UCProps;

		/// <summary>
		/// Caches the custom-properties and user-control-properties strings. Unlike the grid, it
		/// does not keep the node.
		/// </summary>
		private void OnLoadedFrom(PatternInstanceElement element)
		{
			m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);
			m_UCProps = LayoutDataItemElement.ReadUserControlProperties(element);
		}

		/// <summary>
		/// Joins the two cached strings with one space. On an object that was never loaded, both
		/// are null and the result is " ", because concatenating null yields an empty string.
		/// </summary>
		public string ST_CustomProperties
		{
			get { return m_CustomProps + " " + m_UCProps; }
		}

		/// <summary>
		/// True only when Attribute is a variable whose typed object is either a collection or a
		/// structured type according to StructureHelper. Attribute is null after Initialize, so
		/// reading this before an attribute is set throws.
		/// </summary>
		public bool ST_IsSDT
		{
			get
			{
				return (this.Attribute.IsVariable && this.Attribute.TypedObject != null && (this.Attribute.TypedObject.IsCollection || CaldaTro.Common.Helpers.StructureHelper.IsStructuredType(this.Attribute.TypedObject.Type)));
			}
		}

		#region Constructors

		public LayoutSimpleGridItemElement()
		{
			Initialize();
		}

		public LayoutSimpleGridItemElement(string id)
		{
			Initialize();
			this.Id = id;
		}
		#endregion
		#region Exposed attributes

		internal string ElementName { get { return m_ElementName; } }
		protected string m_ElementName;
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Id = "";
			m_IsIdDefault = true;

			m_ControlName = "";
			m_IsControlNameDefault = true;

			m_Attribute = null;
			m_IsAttributeDefault = true;

			m_FieldSpecifier = null;
			m_IsFieldSpecifierDefault = true;

			m_TitleExp = "";
			m_IsTitleExpDefault = true;

			m_Class = null;
			m_IsClassDefault = true;

			m_WebUserControlProperties = "";
			m_IsWebUserControlPropertiesDefault = true;
		}
		/// <summary>
		/// Resolves through the parent grid and then that grid's own Parent, so both links must be
		/// set.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get { return this.Parent.Instance; }
		}

		/// <summary>
		/// Assigned by the owning grid's ItemAdded handler, not by this class.
		/// </summary>
		LayoutSimpleGridElement m_Parent;
		public LayoutSimpleGridElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}
		private string m_Id;
		private bool m_IsIdDefault;
		public string Id
		{
			get { return m_Id; }
			set
			{
				m_Id = value;
				m_IsIdDefault = false;
			}
		}

		private string m_ControlName;
		private bool m_IsControlNameDefault;
		public string ControlName
		{
			get { return m_ControlName; }
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}
        
		private ControlAttVarReference m_Attribute;
		private bool m_IsAttributeDefault;
		public	ControlAttVarReference Attribute
		{
			get { return m_Attribute; }
			set
			{
				m_Attribute = value;
				m_IsAttributeDefault = false;
			}
		}
        
		private StringValue m_FieldSpecifier;
		private bool m_IsFieldSpecifierDefault;
		public StringValue FieldSpecifier
		{
			get { return m_FieldSpecifier; }
			set
			{
				m_FieldSpecifier = value;
				m_IsFieldSpecifierDefault = false;
			}
		}
        
		private string m_TitleExp;
		private bool m_IsTitleExpDefault;
		public string TitleExp
		{
			get { return m_TitleExp; }
			set
			{
				m_TitleExp = value;
				m_IsTitleExpDefault = false;
			}
		}
        
		private PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;
		public	PatternThemeClassReference ClassReference
		{
			get { return m_Class; }
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}
		/// <summary>
		/// Behaves like the grid's Class: formatted against Instance.Model, and null assignments
		/// are ignored.
		/// </summary>
		public string Class
		{
			get
			{
				if (m_Class != null)
				{
					return m_Class.ToString(Instance.Model);
				}
				return string.Empty;
			}
			set
			{
				if (value != null)
				{
					m_Class = new PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}

		}
        
		private string m_WebUserControlProperties;
		private bool m_IsWebUserControlPropertiesDefault;
		public string WebUserControlProperties
		{
			get { return m_WebUserControlProperties; }
			set
			{
				m_WebUserControlProperties = value;
				m_IsWebUserControlPropertiesDefault = false;
			}
		}

		internal string m_InternalPath;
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
		/// <summary>
		/// Checks the node type, resets state, then reads seven attributes with their default
		/// flags. The "WebUserControlProperties" key is capitalised differently from the other
		/// keys, and the key strings here must match those used in SaveTo.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutSimpleGridItem")
			{
				throw new PatternInstanceException(string.Format(CultureInfo.CurrentCulture, "Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutSimpleGridItem"));
			}

			Initialize();
			m_ElementName = element.Name;

			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_Attribute = element.Attributes.GetPropertyValue<ControlAttVarReference>("attribute");
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
			m_FieldSpecifier = element.Attributes.GetPropertyValue<StringValue>("fieldSpecifier");
			m_IsFieldSpecifierDefault = element.Attributes.IsPropertyDefault("fieldSpecifier");
			m_TitleExp = element.Attributes.GetPropertyValue<string>("titleExp");
			m_IsTitleExpDefault = element.Attributes.IsPropertyDefault("titleExp");
			m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");
			m_WebUserControlProperties = element.Attributes.GetPropertyValue<string>("WebUserControlProperties");
			m_IsWebUserControlPropertiesDefault = element.Attributes.IsPropertyDefault("WebUserControlProperties");
            
			OnLoadedFrom(element);
		}

		/// <summary>
		/// Writes the same seven keys as LoadFrom under the same non-default, non-null rule. Items
		/// have no child nodes to write.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "LayoutSimpleGridItem")
			{
				throw new PatternInstanceException(string.Format(CultureInfo.CurrentCulture, "Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutSimpleGridItem"));
			}
			element.Initialize();

			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			SaveAttribute(element, "id", m_Id, m_IsIdDefault);
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "attribute", m_Attribute, m_IsAttributeDefault);
			SaveAttribute(element, "fieldSpecifier", m_FieldSpecifier, m_IsFieldSpecifierDefault);
			SaveAttribute(element, "titleExp", m_TitleExp, m_IsTitleExpDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "WebUserControlProperties", m_WebUserControlProperties, m_IsWebUserControlPropertiesDefault);
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if ((!isAttDefault) && (attValue != null))
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		/// <summary>
		/// The object initializer goes through the setters, clearing every default flag. Parent
		/// stays unset until the clone is added to a grid's Items.
		/// </summary>
		public LayoutSimpleGridItemElement Clone()
		{
			return new LayoutSimpleGridItemElement
			{
				Id = this.Id,
				ControlName = this.ControlName,
				Attribute = this.Attribute,
				FieldSpecifier = this.FieldSpecifier,
				TitleExp = this.TitleExp,
				ClassReference = this.ClassReference,
				WebUserControlProperties = this.WebUserControlProperties,
			};
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}
		/// <summary>
		/// Items have no children, so an empty path returns this item and any other path throws.
		/// The message quotes the raw first segment, which is not parsed.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childName = path[0];

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, this.GetType()));
		}
		/// <summary>
		/// Formats Attribute; when it is null, string.Format substitutes an empty string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}", this.Attribute);
		}
	}
}
