/*
 * Holds one result row as a dictionary from column name to value. The dictionary starts empty, and
 * the setter replaces it whole.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Udm.Architecture.Common.Statistics
{
	public class EntityValue
	{
		private Dictionary<string, Object> m_Rows = new Dictionary<string, object>();

		public EntityValue()
		{
		}

		public Dictionary<string, Object> Properties
		{
			get { return m_Rows; }
			set { m_Rows = value; }
		}

	}
}
