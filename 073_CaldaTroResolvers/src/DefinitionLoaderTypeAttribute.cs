using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Lists the object types whose properties a definition loader describes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class DefinitionLoaderTypeAttribute : Attribute
	{
		public DefinitionLoaderTypeAttribute(Type[] types)
		{
			Types = types ?? new Type[0];
		}

		public Type[] Types { get; }
	}
}
