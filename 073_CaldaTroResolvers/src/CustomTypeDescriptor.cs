using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Describes a custom property type by the type name its property definitions carry.
	/// </summary>
	internal sealed class CustomTypeDescriptor
	{
		private CustomTypeDescriptor(Type type)
		{
			TypeName = type.AssemblyQualifiedName;
		}

		public string TypeName { get; private set; }

		public static CustomTypeDescriptor GetDescriptor(Type type)
		{
			return new CustomTypeDescriptor(type);
		}
	}
}
