/*
 * Default-value resolvers for an element's class attribute. They find the relevant specification
 * attribute and ask DashboardReferenceHelper.GetBaseClass for the default value. The base class
 * matches any attribute whose name ends in "class", while ApplicationBarsClassResolver looks up
 * "applicationBarsClass" specifically.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Types;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Objects;
using System;
using Jalnora.Patterns.Dashboard.Custom;

namespace Jalnora.Patterns.Dashboard.Resolvers
{
	public class ClassResolvers : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// Expects the property bag to be a PropertyManager owned by an element's attributes,
			// from which the element is taken.
			PatternInstanceElement element = (((PropertyManager)properties).Owner as PatternInstanceElementAttributes).Element;
			value = DashboardReferenceHelper.GetBaseClass(element, GetSpecificationAttribute(element));
			// Reports a default only when a base class was found.
			return value!=null;
		}

		#endregion

		public virtual SpecificationAttribute GetSpecificationAttribute(PatternInstanceElement element)
		{
			// The comparison ignores case through ToLower, and the first matching attribute wins.
			// Array.Find gives null when nothing matches.
			return Array.Find(element.Specification.Attributes,
				att => att.Name.ToLower().EndsWith("class"));
		}

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	public class ApplicationBarsClassResolver : ClassResolvers
	{
		public override Packages.Patterns.Specification.SpecificationAttribute GetSpecificationAttribute(PatternInstanceElement element)
		{
			var att = element.Specification.FindAttribute("applicationBarsClass");
			return att;
		}
	}
}
