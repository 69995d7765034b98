using System;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	/// <summary>
	/// The category a resolver's properties are shown under, named by its image resource.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	internal sealed class ResolverCategoryAttribute : Attribute
	{
		public string ImageResourceName { get; set; }
	}
}
