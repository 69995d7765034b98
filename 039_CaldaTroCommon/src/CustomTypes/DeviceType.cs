using System;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// A target device, known by its name (as DeviceManager lists it).
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(DeviceTypeTypeConverter))]
	public class DeviceType
	{
		readonly string m_Name;

		public DeviceType(string name)
		{
			m_Name = name;
		}

		public override string ToString()
		{
			return m_Name;
		}

		public override bool Equals(object obj)
		{
			DeviceType other = obj as DeviceType;
			return other != null && string.Equals(m_Name, other.m_Name);
		}

		public override int GetHashCode()
		{
			return m_Name == null ? 0 : m_Name.GetHashCode();
		}
	}
}
