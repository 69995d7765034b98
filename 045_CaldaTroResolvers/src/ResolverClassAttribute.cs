using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names the base resolver class a resolver was made from and the resource set its texts
	/// are read from.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ResolverClassAttribute : Attribute
	{
		public ResolverClassAttribute(Type baseClass, string resourceName)
		{
			BaseClass = baseClass;
			ResourceName = resourceName;
		}

		public Type BaseClass { get; }
		public string ResourceName { get; }
	}
}
