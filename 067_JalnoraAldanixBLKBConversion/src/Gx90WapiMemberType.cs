/*
 * Holds a member's type name and whether it is a collection, in which case the name is the item
 * type.
 */
using System;

namespace Jalnora.Aldanix.BL.KBConversion
{
	public class Gx90WapiMemberType
	{
		private string m_Type;
		private bool m_IsCollection;

		public string Type { get { return m_Type; } set { m_Type = value; } }
		public bool IsCollection { get { return m_IsCollection; } set { m_IsCollection = value; } }
	}

}
