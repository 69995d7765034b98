/*
 * Provides the object model for a grid's filter search settings and its list of search attributes,
 * with load, save, clone and path lookup. Scalar settings each carry a default flag, and only
 * non-default, non-null values are written by SaveTo. The attribute list is a BaseCollection whose
 * ItemAdded handler sets each added FilterSearchAttributeElement's Parent to this object, which
 * gives children their route up to Instance. LoadFrom and SaveTo read and write each attribute as
 * a child element named "attribute", and GetElement uses the same name to walk a path down to one
 * of them.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Owned by a GridDataElement, which sets Parent when this object is assigned as its Search.
	/// </summary>
	public class FilterSearchElement : IWorkWithDevicesInstanceElement
	{
		#region Private attributes

		protected string m_ElementName;

		private string m_Caption;
		private bool m_IsCaptionDefault;
		/// <summary>
		/// All five scalar settings follow the same pattern: a value plus a flag recording whether
		/// it is still the default.
		/// </summary>
		private bool m_OptionForIndividualFields;
		private bool m_IsOptionForIndividualFieldsDefault;
		private bool m_AlwaysVisible;
		private bool m_IsAlwaysVisibleDefault;
		/// <summary>
		/// Defaults to "Contains", the same text as FilterOperatorValue.Contains; the setter
		/// accepts any string.
		/// </summary>
		private string m_FilterOperator;
		private bool m_IsFilterOperatorDefault;
		private bool m_CaseSensitive;
		private bool m_IsCaseSensitiveDefault;


		/// <summary>
		/// Replaced with a fresh collection by every Initialize call, so items added earlier are
		/// dropped on reload.
		/// </summary>
		private BaseCollection<FilterSearchAttributeElement> m_Attributes;		


		private GridDataElement m_Parent;
		private string m_InternalPath;
		#endregion

		#region Constructors
		public FilterSearchElement()
		{
			Initialize();
		}



		#endregion

		#region Initialization methods
		/// <summary>
		/// Resets every setting to its default and creates a new empty attribute collection,
		/// leaving Parent and InternalPath unchanged.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = ""+"<Unknown>";

			m_Caption = ""+"";
			m_IsCaptionDefault = true;
			m_OptionForIndividualFields = false;
			m_IsOptionForIndividualFieldsDefault = true;
			m_AlwaysVisible = false;
			m_IsAlwaysVisibleDefault = true;
			m_FilterOperator = ""+"Contains";
			m_IsFilterOperatorDefault = true;
			m_CaseSensitive = false;
			m_IsCaseSensitiveDefault = true;


			m_Attributes = new BaseCollection<FilterSearchAttributeElement>();
			// The handler must be hooked to each new collection; without it, added attributes
			// would have no Parent and their Instance lookup would fail.
			m_Attributes.ItemAdded += new EventHandler<CollectionItemEventArgs<FilterSearchAttributeElement>>(Attributes_ItemAdded);

			
		}
		#endregion

		#region Traverse methods

		/// <summary>
		/// Resolved through the parent GridDataElement, so this element must be attached to a grid
		/// first.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get 
			{
				return Parent.Instance;
			}
		}



		public GridDataElement Parent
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

		#region FilterOperatorValue members

		/// <summary>
		/// Named text values for FilterOperator: "Begins with" and "Contains".
		/// </summary>
		public static class FilterOperatorValue
		{
			/// <summary>
			/// Begins with
			/// </summary>
			public const string BeginsWith = "Begins with";

			/// <summary>
			/// Contains
			/// </summary>
			public const string Contains = "Contains";
		}
		#endregion

		#region Properties

		#region Caption property

		/// <summary>
		/// Caption
		/// </summary>
		public string Caption
		{
			get { return m_Caption; }
			set 
			{
				m_Caption = value;
				m_IsCaptionDefault = false;				
			}
		}
		#endregion

		#region OptionForIndividualFields property

		/// <summary>
		/// Option for individual fields (any, all)
		/// </summary>
		public bool OptionForIndividualFields
		{
			get { return m_OptionForIndividualFields; }
			set 
			{
				m_OptionForIndividualFields = value;
				m_IsOptionForIndividualFieldsDefault = false;				
			}
		}
		#endregion

		#region AlwaysVisible property

		/// <summary>
		/// Always visible
		/// </summary>
		public bool AlwaysVisible
		{
			get { return m_AlwaysVisible; }
			set 
			{
				m_AlwaysVisible = value;
				m_IsAlwaysVisibleDefault = false;				
			}
		}
		#endregion

		#region FilterOperator property

		/// <summary>
		/// Filter operation
		/// </summary>
		public string FilterOperator
		{
			get { return m_FilterOperator; }
			set 
			{
				m_FilterOperator = value;
				m_IsFilterOperatorDefault = false;				
			}
		}
		#endregion

		#region CaseSensitive property

		/// <summary>
		/// Case sensitive
		/// </summary>
		public bool CaseSensitive
		{
			get { return m_CaseSensitive; }
			set 
			{
				m_CaseSensitive = value;
				m_IsCaseSensitiveDefault = false;				
			}
		}
		#endregion

		#region Attributes property

		/// <summary>
		/// Exposes the same collection object, so adding through this property also raises
		/// ItemAdded and sets the child's Parent.
		/// </summary>
		public IBaseCollection<FilterSearchAttributeElement> Attributes
		{
			get { return m_Attributes; }
		}

		#endregion

		#endregion
		#region Attributes Add and Find methods 
		/// <summary>
		/// Adds an empty attribute element; the collection's ItemAdded handler links it to this
		/// parent before it is returned.
		/// </summary>
		public FilterSearchAttributeElement AddFilterSearchAttribute()
		{
			FilterSearchAttributeElement element = new FilterSearchAttributeElement();
			m_Attributes.Add(element);
			return element;
		}

		/// <summary>
		/// The new element's attribute is already marked non-default when it joins the collection.
		/// </summary>
		public FilterSearchAttributeElement AddFilterSearchAttribute(AttributeReferenceOrVariable attribute)
		{
			FilterSearchAttributeElement element = new FilterSearchAttributeElement(attribute);
			m_Attributes.Add(element);
			return element;
		}

		/// <summary>
		/// Matches with the == operator of AttributeReferenceOrVariable against each element's
		/// Attribute.
		/// </summary>
		public FilterSearchAttributeElement FindFilterSearchAttribute(AttributeReferenceOrVariable attribute)
		{
			return Attributes.Find(delegate (FilterSearchAttributeElement filterSearchAttributeElement) { return filterSearchAttributeElement.Attribute == attribute; });
		}

		/// <summary>
		/// Runs for every item added to the current collection and points the item back at this
		/// search element.
		/// </summary>
		private void Attributes_ItemAdded(object sender, CollectionItemEventArgs<FilterSearchAttributeElement> e)
		{
			e.Data.Parent = this;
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
		/// Loads settings from a "FilterSearch" element and then rebuilds the attribute list from
		/// its children; any other element type throws PatternInstanceException.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "FilterSearch")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "FilterSearch"));
			}

			// Runs after the type check and before reading, so the attribute list starts empty and
			// any hook from before is replaced.
			Initialize();

			m_ElementName = element.Name;

			m_Caption = element.Attributes.GetPropertyValue<string>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");
			m_OptionForIndividualFields = element.Attributes.GetPropertyValue<bool>("optionForIndividualFields");
			m_IsOptionForIndividualFieldsDefault = element.Attributes.IsPropertyDefault("optionForIndividualFields");
			m_AlwaysVisible = element.Attributes.GetPropertyValue<bool>("alwaysVisible");
			m_IsAlwaysVisibleDefault = element.Attributes.IsPropertyDefault("alwaysVisible");
			m_FilterOperator = element.Attributes.GetPropertyValue<string>("filterOperator");
			m_IsFilterOperatorDefault = element.Attributes.IsPropertyDefault("filterOperator");
			m_CaseSensitive = element.Attributes.GetPropertyValue<bool>("caseSensitive");
			m_IsCaseSensitiveDefault = element.Attributes.IsPropertyDefault("caseSensitive");

			

			// Each child named "attribute" becomes one FilterSearchAttributeElement, in document
			// order; children with other names are ignored.
			foreach (PatternInstanceElement child in element.Children)
			{
				switch (child.Name)
				{
					case "attribute":
						FilterSearchAttributeElement attributeElement = new FilterSearchAttributeElement();
						attributeElement.LoadFrom(child);
						// Adding through the collection sets the new child's Parent through
						// ItemAdded.
						Attributes.Add(attributeElement);
						break;
				}
			}
			

			
		}
		#endregion

		#region Save method
		/// <summary>
		/// Resets the target element, writes the non-default settings, then adds one "attribute"
		/// child per list item in list order, so LoadFrom reads them back in that order.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "FilterSearch")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "FilterSearch"));
			}

			// Any existing attributes and children on the target are cleared before writing.
			element.Initialize();

			// Marks the element as serializing while its attributes and children are written, and
			// the mark is removed silently at the end.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "optionForIndividualFields", m_OptionForIndividualFields, m_IsOptionForIndividualFieldsDefault);
			SaveAttribute(element, "alwaysVisible", m_AlwaysVisible, m_IsAlwaysVisibleDefault);
			SaveAttribute(element, "filterOperator", m_FilterOperator, m_IsFilterOperatorDefault);
			SaveAttribute(element, "caseSensitive", m_CaseSensitive, m_IsCaseSensitiveDefault);
			

			
			if (m_Attributes != null)
			{
				foreach (FilterSearchAttributeElement attributeElement in Attributes)
				{
					// Each item gets its own new child element, which is then filled by that
					// item's SaveTo.
					PatternInstanceElement attributePatternInstanceElement = element.Children.AddNewElement("attribute");
					attributeElement.SaveTo(attributePatternInstanceElement);
				}
			}
			
			// Records the path of the element just written.
			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Stores a setting only when it is non-default and non-null, so value-type settings are
		/// saved whenever their flag is false.
		/// </summary>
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
		/// Deep copy: each attribute element is cloned into the new list, and the copy has no
		/// Parent until it is assigned to a grid.
		/// </summary>
		public FilterSearchElement Clone()
		{
			FilterSearchElement newElement = new FilterSearchElement();

			// Copying through the setters marks all five settings as non-default on the copy, so
			// its SaveTo writes them even if the source had them as defaults.
			newElement.Caption = this.Caption;
			newElement.OptionForIndividualFields = this.OptionForIndividualFields;
			newElement.AlwaysVisible = this.AlwaysVisible;
			newElement.FilterOperator = this.FilterOperator;
			newElement.CaseSensitive = this.CaseSensitive;

			foreach (FilterSearchAttributeElement element in Attributes)
			{
				// Adding to the copy's collection sets each cloned child's Parent to the new
				// element.
				newElement.Attributes.Add(element.Clone());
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
		/// Resolves a path of segments below this element, returning this object when the path is
		/// empty.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}

			string childName;
			int childIndex;
			// Splits the first segment into a child name and an index.
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			// Removes the consumed segment from the caller's list, so the list shrinks as the
			// lookup goes deeper.
			path.RemoveAt(0);

			switch (childName)
			{
				case "attribute":
					// An index outside 0 to Count - 1 returns null rather than throwing.
					if (Attributes != null && childIndex >= 0 && childIndex < Attributes.Count)
					{
						return Attributes[childIndex].GetElement(path);
					}
					return null;
			}
			// Any child name other than "attribute" throws PatternInstanceException.
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, this.GetType()));
		}
		#endregion

		/// <summary>
		/// Always displays as the fixed text "Search", whatever the settings are.
		/// </summary>
		public override string ToString()
		{
			return "Search";
		}
	}
}
