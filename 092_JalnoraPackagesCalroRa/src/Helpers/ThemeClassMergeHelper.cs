/*
 * Three-way merge of a ThemeTypeList property. An element from the base is kept only if both sides
 * still contain it; elements added on the left follow, then elements added only on the right, with
 * no duplicates. For example, base {A,B}, left {A,C} and right {B,D} give {C,D}, because each side
 * removed one base element.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Diagnostics.Deploy;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Output;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.CalroRa.Helpers
{
	class ThemeClassMergeHelper : IMergePropertyHelper
	{
		#region IMergePropertyHelper Members

		public bool TryMergeProperty(PropDefinition def, PropertiesObject baseProp, PropertiesObject leftProp, PropertiesObject rightProp, PropertiesObject resultProp)
		{
			ThemeTypeList baseValue = baseProp.GetPropertyValue<ThemeTypeList>(def.Name);
			ThemeTypeList leftValue = leftProp.GetPropertyValue<ThemeTypeList>(def.Name);
			ThemeTypeList rightValue = rightProp.GetPropertyValue<ThemeTypeList>(def.Name);
			ThemeTypeList resultValue = new ThemeTypeList();
			foreach (string elem in baseValue)
			{
				if (leftValue.Contains(elem) && rightValue.Contains(elem) && !resultValue.Contains(elem))
				{
					resultValue.Add(elem);
				}
			}

			// Left additions come after the kept base items and before right additions, which
			// fixes the result order.
			foreach (string elem in leftValue)
			{
				if (!baseValue.Contains(elem) && !resultValue.Contains(elem))
				{
					resultValue.Add(elem);
				}
			}

			foreach (string elem in rightValue)
			{
				if (!baseValue.Contains(elem) && !leftValue.Contains(elem) && !resultValue.Contains(elem))
				{
					resultValue.Add(elem);
				}
			}
			resultProp.SetPropertyValue(def.Name, resultValue);
			return true;
		}

		#endregion
	}
}
