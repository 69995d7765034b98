/*
 * Copies an index member's order, name and attribute description into strings when built, so later
 * changes to the member do not show here.
 */
using System;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxDVIndexMember
	{
		string m_order;
		string m_name;
		string m_description;
		public GxDVIndexMember() { }
		internal GxDVIndexMember(IndexMember member)
		{
			m_order = member.Order.ToString();
			m_name = member.Name;
			m_description = member.Attribute.Description;
		}

		public string Name
		{
			get { return m_name; }
		}
		public string Description
		{
			get { return m_description; }
		}
		public string Order
		{
			get { return m_order; }
		}
	}
}
