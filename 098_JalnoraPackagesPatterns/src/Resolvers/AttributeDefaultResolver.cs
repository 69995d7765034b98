/*
 * Supplies the default value of a specification attribute. A static default is built from the
 * attribute's default string, through the custom type's converters when it has them. A matching
 * theme class reference may replace it. It is then the fallback for the DefaultValueFrom
 * expression evaluated on the element. It also reports which property bag entries this default
 * depends on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.UserInterface;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class AttributeDefaultResolver : AttributeDynamicResolver<object>, IDefaultResolver
	{
		private const string NO_CACHE_DEFAULT = "FlagNoCacheDefault";
		private object m_DefaultValue;
		private bool m_DefaultValueCalculated;
		private string[] m_Dependencies;

		public AttributeDefaultResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// The static default is computed on the first call and cached. If the attribute's
			// custom flags contain NO_CACHE_DEFAULT, it is recomputed on every call instead.
			if (!m_DefaultValueCalculated)
			{
				if(Attribute.IsCustomType())
				{
					ConvertCustomDefaultValue(properties);
				}
				else
				{
					m_DefaultValue = Attribute.GetDefaultValue();
				}
				if(!Attribute.CustomFlag.Contains(NO_CACHE_DEFAULT))
				{ 
					m_DefaultValueCalculated = true;
				}
			}
			
			// Runs on every call, outside the cache. A theme class found by name in the element's
			// model overwrites the stored default; if none is found, the earlier default stays.
			if (Attribute.IsThemeClassType())
			{
				ConvertThemeClassDefaultValue(properties);
			}

			// With no DefaultValueFrom expression, or one that failed before, this yields the
			// static default. True is reported only when the final value is not null.
			value = EvaluateExpression(properties);
			return value != null;
		}

		protected override string Expression
		{
			get { return Attribute.DefaultValueFrom; }
		}

		protected override object DefaultValue
		{
			get { return m_DefaultValue; }
		}

		protected override object EvaluateExpressionOn(PatternInstanceElement element, string expression)
		{
			return XPathHelper.SelectValue(element, expression, Attribute.GetImplementationType());
		}
		/// <summary>
		/// A custom TypeConverter gets the element and parses the raw default string in
		/// ImportExport mode. Otherwise the type definition's BaseConverter converts the string
		/// without element context.
		/// </summary>
		private void ConvertCustomDefaultValue(IPropertyBag properties)
		{
			PatternCustomTypeDefinition typeDefinition = Attribute.GetCustomTypeInfo().TypeDefinition;
			if (typeDefinition.TypeConverter != null)
			{
				PatternInstanceElement element = ElementFrom(properties);
				m_DefaultValue = typeDefinition.TypeConverter.FromString(element, Attribute, CustomTypeConversion.ImportExport, Attribute.DefaultValue);
			}
			else
			{
				m_DefaultValue = typeDefinition.BaseConverter.ConvertFrom(Attribute.DefaultValue);
			}
		}

		private void ConvertThemeClassDefaultValue(IPropertyBag properties)
		{
			PatternInstanceElement element = ElementFrom(properties);
			if (element != null && Attribute.DefaultValue != null && Attribute.DefaultValue.Length > 0)
			{
				ThemeClass theme = ThemeClass.Get(element.InstancePart.Model, Attribute.DefaultValue);			
				if (theme != null)
				{
					m_DefaultValue = new PatternThemeClassReference(theme);
				}
			}

		}

		/// <summary>
		/// For custom types the dependencies are the property bag names the type editor reports,
		/// not names read from the expression. A custom type without an editor ends up with an
		/// empty array. The result is cached after the first call.
		/// </summary>
		public override string[] GetDependencies()
		{
			if (m_Dependencies == null)
			{
				if(Attribute.IsCustomType())
				{
					IPatternCustomTypeEditor editor = Attribute.GetCustomTypeInfo().TypeDefinition.TypeEditor;
					if(editor != null)
					{
						List<SpecificationAttribute> dependants = new List<SpecificationAttribute>();
						editor.GetDependencies(Attribute.ParentType, Attribute, dependants);
						m_Dependencies = dependants.Select(att => PatternInstanceElementAttributes.AttributeNameToPropertyBagName(att)).ToArray();
						
					}
				}
				else
				{
					m_Dependencies = base.GetDependencies();
				}
				if(m_Dependencies == null)
				{
					m_Dependencies = new string[0];
				}

			}
			return m_Dependencies;
		}
	}
}
