/*
 * Describes one workflow data type read from XML: its name, its numeric id, and its properties and
 * methods indexed by name. Name lookups ignore case, so Properties["caption"] finds "Caption".
 * Both dictionaries are created on first access.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.BL.KBConversion
{
	public class Gx90WapiDataType
	{
		private string m_Name;
		private int m_SpecId;
		private Dictionary<string, Gx90WapiProperty> m_PropsIndex;
		private Dictionary<string, Gx90WapiMethod> m_MethodsIndex;

		public string Name { get { return m_Name; } set { m_Name = value; } }
		public int SpecId { get { return m_SpecId; } set { m_SpecId = value; } }

		public IDictionary<string, Gx90WapiProperty> Properties
		{
			get
			{
				if (m_PropsIndex == null)
				{
					m_PropsIndex = new Dictionary<string, Gx90WapiProperty>(StringComparer.OrdinalIgnoreCase);
				}

				return m_PropsIndex;
			}
		}

		public IDictionary<string, Gx90WapiMethod> Methods
		{
			get
			{
				if (m_MethodsIndex == null)
				{
					m_MethodsIndex = new Dictionary<string, Gx90WapiMethod>(StringComparer.OrdinalIgnoreCase);
				}

				return m_MethodsIndex;
			}
		}
	}
}
