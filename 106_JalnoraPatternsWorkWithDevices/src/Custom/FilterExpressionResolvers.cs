/*
 * Builds a default filter condition, as code text, from an element's "attribute" and "type"
 * properties. GetDefaultValue reads both and uses the public static name helpers to turn the
 * attribute's typed object name into the variable names the condition refers to, so other code can
 * build the same names. GetDependencies reports the two properties the default is computed from.
 */
using System;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class FilterExpressionResolvers : IDefaultResolver
	{
		/// <summary>
		/// Format patterns where {0} is the attribute name; for example "Price" gives "cPrice",
		/// "cPriceFrom" and "cPriceTo".
		/// </summary>
		private const string VARIABLE_SINGLE = "c{0}";
		private const string VARIABLE_RANGE_BEGIN = "c{0}From";
		private const string VARIABLE_RANGE_END = "c{0}To";

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			ControlAttVarReference att = properties.GetPropertyValue<ControlAttVarReference>("attribute");
			if (att == null)
			{
				value = null;
				return false;
			}

			ITypedObject attType = att.TypedObject;
			if (attType == null)
			{
				value = null;
				return false;
			}
			// Any mode other than "Standard" or "Range", null included, yields no default.
			string mode = properties.GetPropertyValue<string>("type");

			if (mode == "Standard")
			{
				string op;
				// String types are matched with "like", bitmap or BLOB-class attributes with "=",
				// and every other type with ">=" as a lower bound.
				if (eDBTypeConstants.IsString(attType.Type))
				{
					op = "like";
				}
				else
				{
					CaldaTro.Common.Objects.Attribute a = attType as CaldaTro.Common.Objects.Attribute;
					if (attType.Type == eDBType.BLOB_BITMAP || (a != null && a.Class == AttributeClass.BLOBAttribute))
					{
						op = "=";
					}
					else
					{
						op = ">=";
					}
				}

				// For a string attribute Name this gives "Name like &cName when not
				// &cName.IsEmpty();", so the condition is skipped while the variable is empty.
				value = new CodeString(string.Format("{0} {1} &{2} when not &{2}.IsEmpty();", att.Name, op, GetVariableName(attType.Name)));
				return true;
			}
			else if (mode == "Range")
			{
				// Two lines, each guarded on its own, so either bound can be left empty and only
				// the other one filters.
				value = new CodeString(String.Format("{0} >= &{1} when not &{1}.IsEmpty();\n{0} <= &{2} when not &{2}.IsEmpty();", att.Name, GetVariableNameRangeStart(attType.Name), GetVariableNameRangeEnd(attType.Name)));
				return true;
			}
			else
			{
				value = null;
				return false;
			}
		}

		public static string GetVariableName(string attName)
		{
			return String.Format(VARIABLE_SINGLE, attName);
		}

		public static string GetVariableNameRangeStart(string attName)
		{
			return String.Format(VARIABLE_RANGE_BEGIN, attName);
		}

		public static string GetVariableNameRangeEnd(string attName)
		{
			return String.Format(VARIABLE_RANGE_END, attName);
		}

		public string[] GetDependencies()
		{
			return new string[] {"type","attribute"};
		}
	}
}
