using System;

namespace CaldaTro.Common
{
	/// <summary>
	/// Map key of an object class and one of its part types.
	/// </summary>
	public struct ObjectClassKey : IEquatable<ObjectClassKey>
	{
		readonly Guid m_ObjClass;
		readonly Guid m_PartType;

		public ObjectClassKey(Guid objClass, Guid partType)
		{
			m_ObjClass = objClass;
			m_PartType = partType;
		}

		public bool Equals(ObjectClassKey other)
		{
			return m_ObjClass == other.m_ObjClass && m_PartType == other.m_PartType;
		}

		public override bool Equals(object obj)
		{
			return obj is ObjectClassKey && Equals((ObjectClassKey)obj);
		}

		public override int GetHashCode()
		{
			return m_ObjClass.GetHashCode() ^ (m_PartType.GetHashCode() * 31);
		}
	}
}
