using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Marks a resolver whose texts come from the resources under the given property name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class GxResourceResolverAttribute : Attribute
	{
		public GxResourceResolverAttribute(string propertyName)
		{
			PropertyName = propertyName;
		}

		public string PropertyName { get; }
	}
}
