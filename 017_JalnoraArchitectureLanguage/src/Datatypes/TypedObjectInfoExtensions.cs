using System.Collections.Generic;

namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// Shorthands over <see cref="ITypedObjectInfo"/> that every datatype answers alike.
	/// </summary>
	public static class TypedObjectInfoExtensions
	{
		/// <summary>
		/// The members of one kind, whatever their modifier.
		/// </summary>
		public static IEnumerable<IMemberInfo> GetPEMsByType(this ITypedObjectInfo info, PEMType type)
		{
			return info.GetPEMsByType(type, PEMModifier.None);
		}
	}
}
