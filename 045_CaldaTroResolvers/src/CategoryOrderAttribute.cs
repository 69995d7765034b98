using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Gives the place of a property category; categories are shown in ascending order.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed class CategoryOrderAttribute : Attribute
	{
		public CategoryOrderAttribute(string category, int order)
		{
			Category = category;
			Order = order;
		}

		public string Category { get; }
		public int Order { get; }
	}
}
