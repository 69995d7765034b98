/*
 * Refers to a variable either through the object itself or through a stored id and name. When the
 * object is present, its Id and Name take precedence over the stored values. PartName is free for
 * callers to set.
 */
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.CrossReference;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Diagnostics;

namespace CaldaTro.Common
{
	public class VariableReference
	{
		private int m_Id;
		private string m_Name;
		private Variable m_Variable;
		
		private string m_PartName;

		public VariableReference(Variable var)
		{
			m_Variable = var;
		}

		public VariableReference(int identifier, string name)
		{
			m_Variable = null;
			m_Name = name;
			m_Id = identifier;
		}

		/// <summary>
		/// Name stays null.
		/// </summary>
		public VariableReference(int identifier) : this(identifier, null)
		{}

		/// <summary>
		/// The identifier stays 0.
		/// </summary>
		public VariableReference(string name) : this(0, name)
		{}

		public Variable Variable
		{
			get{return m_Variable;}
		}

		public int Identifier 
		{
			// The stored id is used only when no Variable object was given.
			get{return m_Variable != null ? m_Variable.Id : m_Id;}
		}

		public string Name 
		{
			get{return m_Variable != null ? m_Variable.Name : m_Name;}
		}
		
		public string PartName
		{
			get{return m_PartName;}
			set{m_PartName = value;}
		}
	}
}
