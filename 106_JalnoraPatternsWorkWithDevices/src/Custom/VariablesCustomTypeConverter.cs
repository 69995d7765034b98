/*
 * Converts variables values between stored strings and VariablesType. XML input and output pass
 * through a VariablesPart bound to the element's instance: the value is deserialized into it and
 * then written back out as XML. Other conversions pass the string through unchanged.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Udm.Framework;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class VariablesCustomTypeConverter : IPatternCustomTypeConverter
	{
		#region IPatternCustomTypeConverter Members

		public object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue)
		{
			// The KMString type argument is given to Deserialize here, and to ToXml in ToString.
			if (source == CustomTypeConversion.Xml)
			{
				VariablesPart variablesPart = new VariablesPart(element.Instance);
				VariableTransformation.Deserialize<Jalnora.Common.Properties.KMString>(strValue, variablesPart);
				string newStrValue = VariableTransformation.ToXml(variablesPart);	
				return new VariablesType(newStrValue);
			}
			else
			{
				return new VariablesType(strValue);
			}
		}

		public string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value)
		{
			// A null value becomes an empty string, and no VariablesPart is built.
			if (value == null)
			{
				return string.Empty;
			}
			else if (target == CustomTypeConversion.Xml)
			{
				VariablesPart variablesPart = new VariablesPart(element.Instance);
				VariableTransformation.Deserialize(value.ToString(), variablesPart);
				return VariableTransformation.ToXml<Jalnora.Common.Properties.KMString>(variablesPart);
			}
			else
			{
				return value.ToString();
			}
		}

		#endregion
	}
}
