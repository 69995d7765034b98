/*
 * Holds a table's name, description, number, and its attributes keyed by an integer.
 */
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
	public class GXTable
	{
		#region Private Members

		// Attributes
		private string m_name;
		private string m_description;
		private int m_number;
		/// <summary>
		/// Starts empty. The setter on Attributes can swap in another dictionary.
		/// </summary>
		private Dictionary<int, GXAttribute> m_attributes = new Dictionary<int, GXAttribute>();

		#endregion // Private Members

		#region Public Properties

		public virtual string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public virtual string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public int Number
		{
			get { return m_number; }
			set { m_number = value; }
		}

		public Dictionary<int, GXAttribute> Attributes
		{
			get { return m_attributes; }
			set { m_attributes = value; }
		}

		#endregion // Public Properties
	}
}
