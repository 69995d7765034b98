using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class AttributeAfterSetHandler : AttributeBaseResolver, IAfterSetValueHandler
	{
		private readonly IList<SpecificationAttribute> m_Dependants;

		public static void AddHandlers(PropDefinitionCollection properties, SpecificationType elementType)
		{
			MultiDictionary<SpecificationAttribute, SpecificationAttribute> mapping = new MultiDictionary<SpecificationAttribute, SpecificationAttribute>();
			// Only custom-type attributes whose type editor exists can have dependants; plain
			// attributes contribute nothing to the mapping.
			foreach (SpecificationAttribute attribute in elementType.Attributes.Where(a => a.IsCustomType()))
			{
				IPatternCustomTypeEditor typeEditor = attribute.GetCustomTypeInfo().TypeDefinition.TypeEditor;
				if (typeEditor != null)
				{
					List<SpecificationAttribute> dependants = new List<SpecificationAttribute>();
					typeEditor.GetDependencies(elementType, attribute, dependants);
					foreach (SpecificationAttribute dependant in dependants)
					{
						// The mapping is inverted so each dependant collects every attribute that
						// depends on it; one handler per dependant then rechecks all of them.
						mapping.Add(dependant, attribute);
					}
				}
			}
			foreach (SpecificationAttribute dependant in mapping.Keys)
			{
				string propertyBagName = Jalnora.Packages.Patterns.Objects.PatternInstanceElementAttributes.AttributeNameToPropertyBagName(dependant);
				// Assumes every dependant has a property definition under its bag name; the
				// indexer is used with no existence check.
				properties[propertyBagName].Resolvers.Add(new AttributeAfterSetHandler(dependant, mapping[dependant]));
			}
		}

		public AttributeAfterSetHandler(SpecificationAttribute attribute, IList<SpecificationAttribute> dependants)
			: base(attribute)
		{
			m_Dependants = dependants;
		}

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PatternInstanceElement element = ElementFrom(properties);
			ResetInvalidDependants(element);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PatternInstanceElement element = ElementFrom(properties);
			ResetInvalidDependants(element);
		}

		/// <summary>
		/// Called after the current PatternInstanceElementAttribute has been set or reset to default.
		/// Any dependants that are still set to a value that isn't accepted by their CustomTypeEditors will be
		/// reset to default.
		/// </summary>
		/// <param name="element"></param>
		private void ResetInvalidDependants(PatternInstanceElement element)
		{
			// Whenever the attribute whose custom type editor has changed beneath us, we need to
			// validate against our dependants. If any of our dependants are now illegal, we reset to default.
			//
			foreach (SpecificationAttribute dependant in m_Dependants)
			{
                string propertyBagName = Jalnora.Packages.Patterns.Objects.PatternInstanceElementAttributes.AttributeNameToPropertyBagName(dependant);
                if (!element.Attributes.IsPropertyDefault(propertyBagName))
                {
                    // dependant has non-default value
                    //
                    object value = element.Attributes.GetPropertyValue(propertyBagName);
                    if (value != null)
                    {
                        // Not much point checking this if we didn't have a value yet
                        //
                        List<object> legal = new List<object>();
						SpecificationCustomTypeInfo info = dependant.GetCustomTypeInfo();
                        info.TypeDefinition.TypeEditor.GetComboValues(element, dependant, legal);
                        // Membership uses object equality, so a value equal in meaning but of
                        // another type or instance kind counts as illegal and is reset.
                        if (!legal.Contains(value))
                        {
                            element.Attributes.ResetProperty(propertyBagName);
                        }
					}
				}
            }
		}
	}
}
