using System;
using System.Reflection;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Map key of a control type and, optionally, an object class (Guid.Empty for any class).
	/// The text form takes the control type by name or number and the class as a GUID, a short
	/// class code or an ObjClass name.
	/// </summary>
	public struct ControlTypeKey : IEquatable<ControlTypeKey>
	{
		readonly RuntimeControlType m_Type;
		readonly Guid m_ObjClass;

		public ControlTypeKey(RuntimeControlType type) : this(type, Guid.Empty) { }

		public ControlTypeKey(RuntimeControlType type, Guid objClass)
		{
			m_Type = type;
			m_ObjClass = objClass;
		}

		public ControlTypeKey(string type, string objClass)
			: this((RuntimeControlType)Enum.Parse(typeof(RuntimeControlType), type.Trim(), true), ParseObjClass(objClass)) { }

		static Guid ParseObjClass(string objClass)
		{
			Guid guid;
			int shortClass;
			if (string.IsNullOrEmpty(objClass))
				return Guid.Empty;
			if (Guid.TryParse(objClass, out guid))
				return guid;
			if (int.TryParse(objClass, out shortClass))
				return ObjClass.FromShortObjClass(shortClass);
			PropertyInfo prop = typeof(ObjClass).GetProperty(objClass.Trim(), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
			if (prop == null || prop.PropertyType != typeof(Guid))
				throw new ArgumentException("Unknown object class: " + objClass, "objClass");
			return (Guid)prop.GetValue(null, null);
		}

		public bool Equals(ControlTypeKey other)
		{
			return m_Type == other.m_Type && m_ObjClass == other.m_ObjClass;
		}

		public override bool Equals(object obj)
		{
			return obj is ControlTypeKey && Equals((ControlTypeKey)obj);
		}

		public override int GetHashCode()
		{
			return ((int)m_Type * 397) ^ m_ObjClass.GetHashCode();
		}
	}
}
