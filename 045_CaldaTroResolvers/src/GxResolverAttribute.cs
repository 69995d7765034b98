using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Marks a resolver with the property it serves, given as "Object.Property", and the type of
	/// that property's value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class GxResolverAttribute : Attribute
	{
		public GxResolverAttribute(string propertyName, Type propertyType)
		{
			PropertyName = propertyName;
			PropertyType = propertyType;
		}

		public string PropertyName { get; }
		public Type PropertyType { get; }
	}
}
