/*
 * Describes a workflow property: its name, its type, and whether get and set bindings were found,
 * recorded in CanRead and CanWrite.
 */
using System;

namespace Jalnora.Aldanix.BL.KBConversion
{
	public class Gx90WapiProperty
	{
		private string m_Name;
		private bool m_CanWrite;
		private bool m_CanRead;
		private Gx90WapiMemberType m_Type;

		public string Name { get { return m_Name; } set { m_Name = value; } }
		public bool CanRead { get { return m_CanRead; } set { m_CanRead = value; } }
		public bool CanWrite { get { return m_CanWrite; } set { m_CanWrite = value; } }
		public Gx90WapiMemberType Type { get { return m_Type; } set { m_Type = value; } }
	}
}
