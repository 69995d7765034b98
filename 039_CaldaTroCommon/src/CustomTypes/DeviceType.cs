namespace CaldaTro.Common.CustomTypes
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// The device a compact framework program runs on, by its device name.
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
