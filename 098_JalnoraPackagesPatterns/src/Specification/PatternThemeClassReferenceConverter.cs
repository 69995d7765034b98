/*
 * Supplies the list of theme class base names that a property editor offers for a theme class
 * reference attribute of a pattern instance element. The edited object is either a single
 * PatternInstanceElementAttributes, or an object extending several property sets, from which every
 * PatternInstanceElementAttributes extender is taken. For each one, the property being edited is
 * looked up as a specification attribute. If it is a theme class attribute, names come from the
 * first source that applies: the attribute's declared base classes, then the pattern
 * implementation's reference helper, then the model's root theme classes. CreateInstance supplies
 * a PatternThemeClassReference as the list object.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Specification
{
	public class PatternThemeClassReferenceConverter : ThemeClassReferenceListConverter
	{
		protected override ThemeClassReferenceList CreateInstance()
		{
			return new PatternThemeClassReference();
		}
		
		protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
		{
			// Names from every matching extender are yielded in turn, and duplicates are not
			// removed.
			foreach (PatternInstanceElementAttributes instanceAttrs in GetInstanceElementAttributes(context))
			{
				PatternInstanceElement element = instanceAttrs.Element;
				// The property descriptor name doubles as the specification attribute name, so an
				// element whose specification lacks it, or where it is not a theme class type,
				// adds nothing.
				SpecificationAttribute specAttr = element.Specification.TryFindAttribute(context.PropertyDescriptor.Name);
				if (specAttr != null && specAttr.IsThemeClassType())
				{
					SpecificationThemeClassInfo info = specAttr.GetThemeClassInfo();
					// Declared base classes take precedence and stop the search, even if a
					// reference helper exists.
					if (info.BaseClasses.Any())
					{
						foreach (string baseName in info.BaseClasses)
						{
							yield return baseName;
						}
					}
					else if (element.InstancePart.PatternInstance.Definition.PatternImplementation != null && element.InstancePart.PatternInstance.Definition.PatternImplementation.GetReferenceHelper() != null)
					{
						// Only reached when the implementation exists and its helper is non-null,
						// so the helper alone decides the names.
						IPatternReferenceHelper referenceHelper = element.InstancePart.PatternInstance.Definition.PatternImplementation.GetReferenceHelper();
						if (referenceHelper != null)
							foreach (string className in referenceHelper.GetThemeClassBaseClasses(element, specAttr))
							{
								yield return className;
							}
					}
					else
					{
						// Fallback when nothing narrower is known: every root theme class of the
						// instance's model is offered.
						foreach (ThemeClass thClass in ThemeClass.GetRoots(element.InstancePart.Model))
						{
							yield return thClass.Name;
						}
					}

				}
			}
		}
		
		private static IEnumerable<PatternInstanceElementAttributes> GetInstanceElementAttributes(ITypeDescriptorContext context)
		{
			// A single attribute set is yielded on its own; any other object contributes only its
			// PatternInstanceElementAttributes extenders, or nothing.
			if (context.Instance is PatternInstanceElementAttributes)
			{
				yield return (PatternInstanceElementAttributes)context.Instance;
			}
			else
			{
				IExtendsPropertiesMultiple instance = context.Instance as IExtendsPropertiesMultiple;
				if (instance != null)
				{
					foreach (PatternInstanceElementAttributes item in instance.GetPropertiesExtenders().OfType<PatternInstanceElementAttributes>())
					{
						yield return item;
					}
				}
			}
		}
	}
}
