using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	/// <summary>
	/// Uses the SelectQuery method in the attribute to get the names to display and fills in the
	/// dropdown box accordingly. We only fill this in at startup, since it is too expensive to redo every
	/// time we drop a down... but it makes sense to make it at runtime, since otherwise the dropdown
	/// will not work as it remembers the dropdown list when we initialize from the file.
	/// </summary>
	class AttributeSelectValuesResolver : AttributeBaseResolver, IValuesResolver
	{
		private readonly string m_Query;
		private bool m_DisabledExpression;
		
		public AttributeSelectValuesResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
			m_Query = attribute.GetSelectInfo().Query;
		}

		#region IValuesResolver Members

		/// <summary>
		/// A failing query is disabled permanently and from then on yields an empty list.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
		{
			if (string.IsNullOrEmpty(m_Query) || m_DisabledExpression)
			{
				return new List<ValuesItem>();
			}
			try
			{
				PatternInstanceElement element = ElementFrom(properties);
				return GetValuesFrom(XPathHelper.SelectElements(element, m_Query));
			}
            catch (Exception e)
			{
				DebugOutput.Log(Messages.FormatConditionOrExpressionDisabled(Attribute.Name, m_Query), e);
				m_DisabledExpression = true;
				return new List<ValuesItem>();
			}
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return true;
		}

		public string[] GetDependencies()
		{
			return new string[] { };
		}

		#endregion

		/// <summary>
		/// Each element is shown by its key attribute value, or by ToString when that is empty;
		/// elements with neither are skipped. Name and value are the same string.
		/// </summary>
		private IEnumerable<ValuesItem> GetValuesFrom(IEnumerable<PatternInstanceElement> elements)
		{
			foreach (PatternInstanceElement element in elements)
			{
				string elementName = null;
				if (element.Specification.KeyAttribute != null)
				{
					elementName = element.Attributes.GetPropertyValueString(PatternInstanceElementAttributes.AttributeNameToPropertyBagName(element.Specification.KeyAttribute));
				}
				if (string.IsNullOrEmpty(elementName))
				{
					elementName = element.ToString();
				}
				if (!string.IsNullOrEmpty(elementName))
				{
					yield return new ValuesItem(elementName, elementName);
				}
			}
		}

		public object GetValueFromName(string name)
		{
			return name;
		}

		public string GetNameFromValue(object value)
		{
			if (value != null)
			{
				return value.ToString();
			}
			return null;
		}
	}
}
