/*
 * Domain object that carries a data type description: type, length, decimals and sign. These are
 * plain settable fields with no checks, filled in after construction.
 */
using System;

namespace GXKnowledgeBase
{
	public sealed class GXDomain : GXObject, IGXObjectTyped
	{
		private DataType m_Type;
		private int m_Length;
		private int m_Decimals;
		private bool m_Signed;

		internal GXDomain(int model, int id, string name)
			: base(model, GXClass.Domain, id, name)
		{
		}

		public DataType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		public int Length
		{
			get { return m_Length; }
			set { m_Length = value; }
		}

		public int Decimals
		{
			get { return m_Decimals; }
			set { m_Decimals = value; }
		}

		public bool Signed
		{
			get { return m_Signed; }
			set { m_Signed = value; }
		}
	}
}
