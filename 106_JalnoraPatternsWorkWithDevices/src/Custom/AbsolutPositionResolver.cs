/*
 * Decides whether this resolver applies to a pattern element by reading the boolean
 * "AbsolutLayout" attribute on the element's grandparent. An element with no parent or no
 * grandparent never qualifies.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class AbsolutPositionResolver : IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag properties)
		{
			Jalnora.Packages.Patterns.Objects.PatternInstanceElement element = PatternResolverHelper.GetElement(properties);

			if (element != null
				&& element.Parent != null
				&& element.Parent.Parent != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement layout = element.Parent.Parent;

				return layout.Attributes.GetPropertyValue<bool>("AbsolutLayout");
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
