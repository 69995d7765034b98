/*
 * Pairs a Guid with a name. Equality and hashing use only the Guid, so instances with the same
 * Guid but different names compare equal.
 */
using System;

namespace Jalnora.Architecture.Common.Services.KMW
{
	public class KMVersionInfo
	{
		readonly Guid m_Guid;
		readonly string m_Name;

		public KMVersionInfo(Guid guid, string name)
		{
			m_Guid = guid;
			m_Name = name;
		}

		public Guid Guid { get { return m_Guid; } }
		public string Name { get { return m_Name; } }

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Needs an exact type match, so a subclass instance never equals a base instance with
			// the same Guid.
			if (GetType() != obj.GetType())
			{
				return false;
			}

			KMVersionInfo other = (KMVersionInfo)obj;
			return Guid.Equals(other.Guid);
		}

		public override int GetHashCode()
		{
			return Guid.GetHashCode();
		}

		public static bool operator ==(KMVersionInfo left, KMVersionInfo right)
		{
			// Two nulls are equal, and a null left side never equals an instance.
			if (ReferenceEquals(left, null))
			{
				return ReferenceEquals(right, null);
			}

			return left.Equals(right);
		}

		public static bool operator !=(KMVersionInfo left, KMVersionInfo right)
		{
			return !(left == right);
		}
	}
}
