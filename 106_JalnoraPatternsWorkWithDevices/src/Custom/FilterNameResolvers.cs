/*
 * Defaults a filter's name to the name of its parent element, but only when that parent has type
 * "GridData" and a non-empty name. It applies only when the property bag is a PropertyManager
 * owned by element attributes; in every other case no default is supplied.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class FilterNameResolvers : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager pmgr = properties as PropertyManager;
			if (pmgr != null)
			{
				PatternInstanceElementAttributes pieaMe = pmgr.Owner as PatternInstanceElementAttributes;
				if (pieaMe != null && pieaMe.Element != null)
				{
					PatternInstanceElement gridFilter = pieaMe.Element.Parent;
					if (gridFilter != null && gridFilter.Type == "GridData")
					{
						string gridName = gridFilter.Attributes.GetPropertyValue<string>("name");
						if (!string.IsNullOrEmpty(gridName))
						{
							value = gridName;
							return true;
						}
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
