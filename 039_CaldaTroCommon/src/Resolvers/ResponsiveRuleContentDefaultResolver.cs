/*
 * Builds a condition from max width, min width and a custom condition, joined with " AND " in that
 * order, and always reports it as found. Example: max "600px", min "300px" and no custom condition
 * give "(max-width: 600px) AND (min-width: 300px)". All three empty give "". Widths are inserted
 * as entered, with no unit added.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ResponsiveRuleContentDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "RuleMaxWidth", "RuleMinWidth", "RuleCustomCondition" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			List<string> values = new List<string>();

			string max = properties.GetPropertyValue<string>("RuleMaxWidth");
			if (!String.IsNullOrEmpty(max))
			{
				values.Add(String.Format("(max-width: {0})", max));
			}

			string min = properties.GetPropertyValue<string>("RuleMinWidth");
			if (!String.IsNullOrEmpty(min))
			{
				values.Add(String.Format("(min-width: {0})", min));
			}

			string custom = properties.GetPropertyValue<string>("RuleCustomCondition");
			if (!String.IsNullOrEmpty(custom))
			{
				values.Add(custom);
			}

			value = (values.Count > 0) ? String.Join(" AND ", values.ToArray()) : String.Empty;

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
