/*
 * Presents a wrapped EntityHistory record as read-only properties, turning its type into a string
 * and its operation into an integer.
 */
using System;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;

namespace CaldaTro.WebIdeProxy
{
	public class GxEntityHistory
	{
		private EntityHistory m_entityHistory;

		/// <summary>
		/// No history is wrapped here, so reading any property except InternalEntityHistory throws
		/// NullReferenceException.
		/// </summary>
		public GxEntityHistory() { m_entityHistory = null; }
		internal GxEntityHistory(EntityHistory entityHistory) { m_entityHistory = entityHistory; }

		internal EntityHistory InternalEntityHistory
		{
			get { return m_entityHistory; }
		}

		public DateTime LastChange
		{
			get	{ return m_entityHistory.LastChange; }
		}

		public string Type
		{
			get { return m_entityHistory.Type.ToString(); }
		}

		public int Id
		{
			get { return m_entityHistory.Id; }
		}

		public int Version
		{
			get { return m_entityHistory.Version; }
		}

		public string Name
		{
			get { return m_entityHistory.GetName(); }
		}
		
		public int Operation
		{
			get { return (int)m_entityHistory.Operation; }
		}

		public string UserName
		{
			get { return m_entityHistory.Username; }
		}

	}
}
