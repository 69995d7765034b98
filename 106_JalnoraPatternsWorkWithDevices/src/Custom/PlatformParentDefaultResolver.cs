using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// Default resolver of a platform's property (PropertyName): the default is the value that the
	/// parent element of the platform's element holds for the same property, when it has it.
	/// </summary>
	public abstract class PlatformParentDefaultResolver : IDefaultResolver
	{
		protected abstract string PropertyName { get; }

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
			if (element != null && element.Parent != null && element.Parent.Attributes.ContainsPropertyDefinition(PropertyName))
				value = element.Parent.Attributes.GetPropertyValue(PropertyName);

			return value != null;
		}

		public virtual string[] GetDependencies()
		{
			return new string[0];
		}
	}
}
