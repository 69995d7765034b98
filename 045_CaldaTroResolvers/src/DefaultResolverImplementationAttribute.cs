using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Marks a resolver that keeps the default implementation of its base class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class DefaultResolverImplementationAttribute : Attribute
	{
	}
}
