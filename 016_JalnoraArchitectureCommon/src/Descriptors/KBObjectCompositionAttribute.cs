using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Descriptors
{
	/// <summary>
	/// Lists the part types an object type is made of; the package adds them to the object's
	/// descriptor by their type GUID.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class KBObjectCompositionAttribute : Attribute
	{
		private readonly Type[] m_Parts;

		public KBObjectCompositionAttribute(bool singleton, params Type[] types)
		{
			m_Parts = types ?? Type.EmptyTypes;
		}

		public IEnumerable<Type> Parts
		{
			get { return m_Parts; }
		}

		/// <summary>
		/// The composition declared on the type or inherited from a base type; null if none.
		/// </summary>
		public static KBObjectCompositionAttribute ReadAttribute(Type type)
		{
			if (type == null)
				return null;

			object[] attrs = type.GetCustomAttributes(typeof(KBObjectCompositionAttribute), true);
			return attrs.Length > 0 ? (KBObjectCompositionAttribute)attrs[0] : null;
		}
	}
}
