using System.Collections.Generic;

namespace Jalnora.Architecture.Datatypes
{
	public static class TypedObjectInfoExtensions
	{
		/// <summary>
		/// The members of one kind, static and instance alike (PEMModifier.None).
		/// </summary>
		public static IEnumerable<IMemberInfo> GetPEMsByType(this ITypedObjectInfo info, PEMType type)
		{
			return info.GetPEMsByType(type, PEMModifier.None);
		}
	}
}
