/*
 * Base for resolvers whose result comes from an expression evaluated on the attribute's pattern
 * instance element, with a fixed default as fallback. Subclasses provide the expression, the
 * default and how to evaluate. This class handles the fallback and failures, and finds which
 * sibling attributes the expression reads.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	internal abstract class AttributeDynamicResolver<TResult> : AttributeBaseResolver
	{
		/// <summary>
		/// Set after the first evaluation that throws. From then on this instance returns the
		/// default without trying the expression again.
		/// </summary>
		private bool m_DisabledExpression;
		private string[] m_Dependencies;

		protected abstract string Expression
		{
			get;
		}

		protected abstract TResult DefaultValue
		{
			get;
		}

		protected abstract TResult EvaluateExpressionOn(PatternInstanceElement element, string expression);

		protected AttributeDynamicResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
		}

		protected TResult EvaluateExpression(IPropertyBag properties)
		{
			if (string.IsNullOrEmpty(this.Expression))
			{
				return this.DefaultValue;
			}

			if (m_DisabledExpression)
			{
				return this.DefaultValue;
			}

			try
			{
				PatternInstanceElement element = ElementFrom(properties);
				TResult result = EvaluateExpressionOn(element, this.Expression);
                // A null result falls back to the default. For value types such as bool the result
                // is never null, so false is kept.
                return result != null ? result : this.DefaultValue;
			}
            catch (Exception e)
			{
				// Any exception, including one from ElementFrom when the bag has an unexpected
				// owner, is logged and disables the expression for good.
				DebugOutput.Log(Messages.FormatConditionOrExpressionDisabled(Attribute.Name, this.Expression), e);
				m_DisabledExpression = true;
				return this.DefaultValue;
			}
		}

		public virtual string[] GetDependencies()
		{
			if (string.IsNullOrEmpty(this.Expression))
			{
				return new string[] { };
			}

			if (m_Dependencies == null)
			{
				List<string> dependencies = new List<string>();
				// Collects each @name token; for example "@Size > 3" yields Size. Only names found
				// on the parent type are kept, turned into property bag names. The array is cached
				// after the first call.
				Regex attRegex = new Regex("@[a-zA-Z][a-zA-Z0-9_]*");
				foreach (Match match in attRegex.Matches(this.Expression))
				{
					if ((match.ToString().Length > 1) && (match.ToString().StartsWith("@")))
					{
						string attName = match.ToString().Substring(1); //"@att1" --> att1
						SpecificationAttribute dependantAttribute = Attribute.ParentType.TryFindAttribute(attName);
						if (dependantAttribute != null)
						{
							dependencies.Add(Jalnora.Packages.Patterns.Objects.PatternInstanceElementAttributes.AttributeNameToPropertyBagName(dependantAttribute));
						}
					}
				}
				m_Dependencies = dependencies.ToArray();
			}
			return m_Dependencies;
        }
	}
}
