using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Marks a values resolver whose value names come from the resources under the given
	/// property name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class GxEnumResourceResolverAttribute : GxResourceResolverAttribute
	{
		public GxEnumResourceResolverAttribute(string propertyName)
			: base(propertyName)
		{
		}
	}
}
