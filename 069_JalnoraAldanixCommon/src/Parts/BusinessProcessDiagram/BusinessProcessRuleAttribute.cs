/*
 * Class-level attribute, repeatable on a class, that names up to three properties (type, rule and
 * procedure); the one-argument constructor leaves type and procedure null.
 */
using System;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class BusinessProcessRuleAttribute : Attribute
	{
		public BusinessProcessRuleAttribute(string ruleProperty) : this(null, ruleProperty, null) { }

		public BusinessProcessRuleAttribute(string typeProperty, string ruleProperty, string procedureProperty)
		{
			TypeProperty = typeProperty;
			RuleProperty = ruleProperty;
			ProcedureProperty = procedureProperty;
		}

		public string TypeProperty
		{
			get;
			set;
		}

		public string RuleProperty
		{
			get;
			set;
		}

		public string ProcedureProperty
		{
			get;
			set;
		}
	}
}
