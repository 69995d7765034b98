/*
 * Holds a grid's filter as two lists: filter attributes, each parented to this filter, and plain
 * condition strings. LoadFrom empties both lists, then rebuilds them from the "attributes" and
 * "conditions" children. SaveTo writes one new child per entry under those same two children and
 * finishes with EndSave. Clone builds a separate copy whose attributes are cloned and re-parented
 * to the copy.
 */
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The filter of a grid (element "filter"): the filter attributes (child "attributes", one
	/// "filterAttribute" each) and the conditions they enter (child "conditions", one "condition"
	/// with its value each), such as "CustomerName like &amp;CustomerName when not &amp;CustomerName.IsEmpty()".
	/// </summary>
	public class FilterElement : WorkWithElement
	{
		/// <summary>
		/// Entries are added only through AddFilterAttribute or Clone, and both set each entry's
		/// Parent to the owning filter.
		/// </summary>
		private readonly BaseCollection<FilterAttributeElement> m_Attributes = new BaseCollection<FilterAttributeElement>();
		/// <summary>
		/// Condition texts are stored as given; they are not parsed or deduplicated, so adding the
		/// same text twice stores it twice.
		/// </summary>
		private readonly List<string> m_Conditions = new List<string>();

		protected override string ElementType { get { return "Filter"; } }

		public IBaseCollection<FilterAttributeElement> Attributes
		{
			get { return m_Attributes; }
		}

		public IList<string> Conditions
		{
			get { return m_Conditions; }
		}

		public FilterAttributeElement AddFilterAttribute(string name)
		{
			FilterAttributeElement filterAttribute = new FilterAttributeElement(name);
			filterAttribute.Parent = this;
			m_Attributes.Add(filterAttribute);
			return filterAttribute;
		}

		public void AddCondition(string condition)
		{
			m_Conditions.Add(condition);
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			m_Attributes.Clear();
			m_Conditions.Clear();
			BeginLoad(element);
			PatternInstanceElement attributesElement = element.Children["attributes"];
			if (attributesElement != null)
			{
				foreach (PatternInstanceElement childElement in attributesElement.Children)
				{
					// The attribute is created with a null name and is already parented and listed
					// before its own LoadFrom fills it from the child element.
					AddFilterAttribute(null).LoadFrom(childElement);
				}
			}
			PatternInstanceElement conditionsElement = element.Children["conditions"];
			if (conditionsElement != null)
			{
				foreach (PatternInstanceElement childElement in conditionsElement.Children)
				{
					// Each child contributes its "value" attribute in document order, whatever the
					// child element is named.
					m_Conditions.Add(childElement.Attributes.GetPropertyValue<string>("value"));
				}
			}
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			PatternInstanceElement attributesElement = element.Children["attributes"];
			foreach (FilterAttributeElement filterAttribute in m_Attributes)
			{
				filterAttribute.SaveTo(attributesElement.Children.AddNewElement("filterAttribute"));
			}
			PatternInstanceElement conditionsElement = element.Children["conditions"];
			foreach (string condition in m_Conditions)
			{
				// Each condition becomes a new "condition" child with the text in its "value"
				// attribute, which is the attribute LoadFrom reads back.
				conditionsElement.Children.AddNewElement("condition").Attributes.SilentSetPropertyValue("value", condition);
			}
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			FilterElement result = new FilterElement();
			foreach (FilterAttributeElement filterAttribute in m_Attributes)
			{
				FilterAttributeElement copy = (FilterAttributeElement)filterAttribute.Clone();
				copy.Parent = result;
				result.m_Attributes.Add(copy);
			}
			// Strings are immutable, so copying the references gives the clone an independent
			// list.
			result.m_Conditions.AddRange(m_Conditions);
			return result;
		}

		public override string ToString()
		{
			return "Filter";
		}
	}
}
