/*
 * Models one filter of a device work-with pattern instance as a search part plus a list of
 * advanced attribute criteria, each of which supplies variables and conditions. The private
 * Members sequence puts the search first and the advanced attributes after it in list order, and
 * VariableNames, Conditions and DefineVariables all read through it, so they share one ordering.
 * LoadFrom and SaveTo copy the state to and from a PatternInstanceElement of type "Filter".
 * GetElement resolves a child path to a nested object, and Clone copies the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class FilterElement : IWorkWithDevicesInstanceElement
	{
		/// <summary>Name of the element</summary>
		protected string m_ElementName;
		/// <summary>
		/// Holds the loaded or assigned name, and m_IsNameDefault decides whether SaveTo writes it.
		/// </summary>
		private string m_Name;
		/// <summary>
		/// Stays true until Name is assigned or a loaded element holds a non-default Name, and
		/// while it is true SaveTo leaves the Name attribute out.
		/// </summary>
		private bool m_IsNameDefault;
		private FilterSearchElement m_Search;
		private FilterAttributesElement m_Advanced;

		/// <summary>Parent object</summary>
		private IWorkWithDevicesInstanceElement m_Parent;
		/// <summary>Stores a relative path to the source file.</summary>
		private string m_InternalPath;

		/// <summary>
		/// List of all the filter properties, including foreign/default filter criteria and the generic ones.
		/// </summary>
		private IEnumerable<IFilterMember> Members
		{
			get
			{
				// The search is yielded only when it holds at least one attribute, so an empty
				// search adds no variables or conditions.
				if (Search != null && Search.Attributes.Count > 0)
				{
					yield return Search;
				}
				// Advanced attributes come after the search in list order, so with no search
				// attributes and an empty list Members yields nothing.
				foreach (FilterAttributeElement filterAttribute in Advanced)
				{
					yield return filterAttribute;
				}
			}
		}

		public IEnumerable<string> VariableNames
		{
			get
			{
				foreach (IFilterMember member in Members)
				{
					foreach (FilterVariable filterVar in member.Variables)
					{
						yield return filterVar.Name;
					}
				}
			}
		}

		public IEnumerable<string> Conditions
		{
			get
			{
				foreach (IFilterMember member in Members)
				{
					foreach (string condition in member.Conditions)
					{
						yield return condition;
					}
				}
			}
		}

		public String DefineVariables()
		{
			StringBuilder sb = new StringBuilder();
			// Each variable's Definition goes on its own line in the same order as VariableNames,
			// and with no members the result is an empty string.
			foreach (IFilterMember member in Members)
			{
				foreach (FilterVariable filterVar in member.Variables)
				{
					sb.AppendLine(filterVar.Definition);
				}
			}
			return sb.ToString();
		}

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public FilterElement()
		{
			Initialize();
		}

		/// <summary>
		/// Initialize internal values.
		/// </summary>
		public void Initialize()
		{
			// Resets the filter to a fresh search and an empty advanced list, both parented to
			// this filter, so content that was there before is discarded.
			m_ElementName = "<Unknown>";
			m_Name = "";
			m_IsNameDefault = true;
			m_Search = new FilterSearchElement();
			m_Search.Parent = this;
			m_Advanced = new FilterAttributesElement();
			m_Advanced.Parent = this;
			m_Advanced.ElementName = "advanced";
		}

		#endregion // Constructors


		#region Properties

		public WorkWithDevicesInstance Instance
		{
			// Reaches the instance by walking up the parent chain, so Parent must be set first or
			// this throws a NullReferenceException.
			get { return Parent.Instance; }
		}

		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent { get { return Parent; } }

		internal string ElementName { get { return m_ElementName; } }

		/// <summary>
		/// Gets or sets the name .
		/// </summary>
		public string Name
		{
			get { return m_Name; }
			set
			{
				// Any assignment, even of an empty string, marks the name as explicit, so SaveTo
				// will then write it.
				m_Name = value;
				m_IsNameDefault = false;
			}
		}

		/// <summary>
		/// Contains the criteria for a "Search" filter.
		/// </summary>
		public FilterSearchElement Search
		{
			get { return m_Search; }
			set
			{
				// Null is rejected so that Members, SaveTo and Clone can rely on a search object,
				// and the new search is reparented to this filter.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_Search = value;
				m_Search.Parent = this;
			}
		}

		/// <summary>
		/// Contains additional filter criteria.
		/// </summary>
		public FilterAttributesElement Advanced
		{
			get { return m_Advanced; }
		}

		public FilterAttributeElement AddFilterAttribute()
		{
			FilterAttributeElement attr = new FilterAttributeElement();
			m_Advanced.Add(attr);
			return attr;
		}

		public FilterAttributeElement AddFilterAttribute(AttributeReferenceOrVariable attribute)
		{
			FilterAttributeElement attr = new FilterAttributeElement(attribute);
			m_Advanced.Add(attr);
			return attr;
		}

		public FilterAttributeElement FindFilterAttribute(AttributeReferenceOrVariable attribute)
		{
			// Compares the attribute objects by reference identity, not by value, so only an
			// element holding that same instance matches.
			return m_Advanced.Find(delegate(FilterAttributeElement filterAttributeElement) { return
				(object)filterAttributeElement.Attribute == (object)attribute; });
		}

		/// <summary>
		/// Gets a relative path to the source file.
		/// Is set when the object is loaded from/saved to element.
		/// Can be used to decide which root directory to join with to get the absolute path.
		/// </summary>
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		#endregion // Properties

		#region Serialization

		internal void LoadFrom(PatternInstanceElement element)
		{
			// Preserve the internalPath attribute of the element passed as parameter.
			InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Only elements typed "Filter" are accepted, and any other type throws before the
			// current state is reset.
			if (element.Type != "Filter")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Filter"));
			}
			// Previous search and advanced entries are cleared here before the element's content
			// is read.
			Initialize();
			m_ElementName = element.Name;

			#region Name

			m_Name = element.Attributes.GetPropertyValue<String>("Name");
			// The default flag is copied from the element so that after a load and save an unset
			// Name stays unwritten.
			m_IsNameDefault = element.Attributes.IsPropertyDefault("Name");

			#endregion

			foreach (PatternInstanceElement child in element.Children)
			{
				// Child names other than "search" and "advanced" are ignored, and each inner child
				// of "advanced" becomes one attribute, appended in order.
				switch (child.Name)
				{
					case "search":
						{
							FilterSearchElement search = new FilterSearchElement();
							search.LoadFrom(child);
							// Assigning through the property reparents the loaded search to this
							// filter.
							Search = search;
							break;
						}
					case "advanced":
						{
							foreach (PatternInstanceElement innerChild in child.Children)
							{
								FilterAttributeElement filterAttribute = new FilterAttributeElement();
								filterAttribute.LoadFrom(innerChild);
								Advanced.Add(filterAttribute);
							}
							break;
						}
				}
			}
		}


		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "Filter")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Filter"));
			}

			// Reset attributes of target element.
			element.Initialize();

			// The serializing flag is raised silently while the write runs and cleared once all
			// children are saved.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			#region Name

			// Name is written only when it was set explicitly and is not null.
			SaveAttribute(element, "Name", m_Name, m_IsNameDefault);

			#endregion

			if (m_Search != null)
			{
				PatternInstanceElement search = element.Children["search"];
				m_Search.SaveTo(search);
			}

			if (m_Advanced != null)
			{
				foreach (FilterAttributeElement filterAttribute in Advanced)
				{
					// Each advanced attribute gets a newly appended "filterAttribute" child under
					// "advanced", so the saved order matches the list order.
					PatternInstanceElement filterAttributeElement = element.Children["advanced"].Children.AddNewElement("filterAttribute");
					filterAttribute.SaveTo(filterAttributeElement);
				}
			}
			// Be carefull to not set it before, or the first call to SaveTo() method will enter in conflict with the parent's Definition/Part order determination mechanism
			InternalPath = element.InternalPath;
			// Clears the flag raised at the start, after the name, the search and every attribute
			// have been written.
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, String attName, Object attValue, Boolean isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes[attName] = attValue;
			}
		}

		#endregion // Serialization

		public FilterElement Clone()
		{
			// Builds a fresh filter and copies the name, a cloned search and a clone of each
			// advanced attribute, while the element name and internal path are not copied.
			FilterElement ret = new FilterElement();
			ret.Name = this.Name;
			ret.Search = this.Search.Clone();
			foreach (FilterAttributeElement filterAttr in this.Advanced)
			{
				ret.Advanced.Add(filterAttr.Clone());
			}
			return ret;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}

		internal object GetElement(List<String> path)
		{
			// An empty path means the filter itself; otherwise the leading segment is removed
			// before descending, so the caller's list is consumed.
			if (path.Count == 0)
				return this;

			String childName;
			int childIndex;
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "search":
					if (Search != null)
						return Search.GetElement(path);
					return null;
				case "advanced":
					if (path.Count == 0)
						return Advanced;

					String grandchildName;
					int grandchildIndex;
					WorkWithDevicesInstance.ParseChildPath(path[0], out grandchildName, out grandchildIndex);
					// Under "advanced" only "filterAttribute" segments are accepted, and any other
					// name throws.
					if (grandchildName != "filterAttribute")
						throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName + "/" + grandchildName, GetType()));
					path.RemoveAt(0);

					// An index outside the list returns null instead of throwing, just as a
					// missing search does.
					if (Advanced != null && grandchildIndex >= 0 && grandchildIndex < Advanced.Count)
						return Advanced[grandchildIndex].GetElement(path);
					return null;
			}
			// Any child name other than "search" or "advanced" throws.
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}


		public override String ToString()
		{
			// Returns the same text for every filter, whatever its name or contents.
			return "Filter";
		}
	}
}
