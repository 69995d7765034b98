/*
 * Renders a rule definition's parameters as a bracketed list of four-element entries wrapped in a
 * SpecString. ConvertTo builds text only when the destination is SpecString; for any other
 * destination it returns null.
 */
using System;
using System.Text;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.ComponentModel;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Converters
{
	public class ParmRuleConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) || destinationType == typeof(SpecString));
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			object valueToReturn = null;
			RuleDefinition rule = value as RuleDefinition;
			if (destinationType == typeof(SpecString))
			{
				StringBuilder sbRule = new StringBuilder();
				if (rule != null)
				{
					// The model is fetched once from the context and reused for every parameter's
					// data type text.
					KBModel model = Jalnora.Architecture.Common.Helpers.PropertyContextHelper.GetModel(context);
					int i = 0;
					foreach (RuleDefinition.ParameterDefinition parm in rule.GetParameters())
					{
						// A separator is added only before the second and later entries, so the
						// first entry has no leading comma.
						if (i > 0)
							sbRule.Append(", ");

						// Each parameter becomes ['name', direction, type, domain], and any access
						// type other than PARM_IN or PARM_OUT is written as inout. For example, a
						// parameter X with PARM_OUT yields ['X', out, <provider type text>,
						// <domain>].
						sbRule.Append(String.Format("['{0}', {1}, {2}, {3}]", 
							parm.Name, 
							(parm.AccessType == RuleDefinition.ParameterAccess.PARM_IN ? "in" :
							(parm.AccessType == RuleDefinition.ParameterAccess.PARM_OUT ? "out" : "inout")),
							DataTypeProvider.GetProvider(model).GetTypeToProlog(model, parm.Type, parm.Length, parm.Decimals, parm.Signed, parm.Rows, parm.Cols, parm.IsCollection),
							parm.BasedOnDomain));

						i++;
					}					
				}

				// A null rule, or a rule with no parameters, produces "[]".
				valueToReturn = new SpecString(String.Format("[{0}]", sbRule));
			}
			return valueToReturn;
		}
	}
}
