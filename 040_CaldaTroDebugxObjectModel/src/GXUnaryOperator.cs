using System;
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Unary Operator
	/// </summary>
	public class GXUnaryOperator : GXExpression
	{
		//Fields
		private static Dictionary<GXUnaryOperator, int> m_internalData = new Dictionary<GXUnaryOperator, int>();
		/// <summary>
		/// UNKNOWN and BOOLEAN_FUNCTION share the same literal and number but are separate
		/// instances, so each has its own dictionary key.
		/// </summary>
		public static readonly GXUnaryOperator UNKNOWN = new GXUnaryOperator("", 0);
		public static readonly GXUnaryOperator NOT = new GXUnaryOperator("'.NOT.'", 8);
		/// <summary>
		/// Its ToFacts output is the same as UNKNOWN's; only the int conversion tells them apart,
		/// giving 15.
		/// </summary>
		public static readonly GXUnaryOperator BOOLEAN_FUNCTION = new GXUnaryOperator("", 0);
		
		private string m_literal;
		private int m_numeric;

		//Methods
		static GXUnaryOperator()
		{
			m_internalData.Add(UNKNOWN, 0);
			// NOT emits 8 in its facts but converts to code 3, which is the code missing from the
			// binary operator table.
			m_internalData.Add(NOT, 3);
			m_internalData.Add(BOOLEAN_FUNCTION, 15);
		}

		/// <summary>
		/// Private constructor with the literal and the numeric.
		/// </summary>
		/// <param name="literal">The operator string.</param>
		/// <param name="numeric">The operator numeric representation.</param>
		private GXUnaryOperator(string literal, int numeric)
		{
			m_literal = literal;
			m_numeric = numeric;
		}

		/// <summary>
		/// Gets an array of facts representing the expression. 
		/// </summary>
		/// <returns>The array of facts</returns>
		public override SpcParser.Fact[] ToFacts()
		{
			return new SpcParser.Fact[] { new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_literal), new SpcParser.FactSimpleArgument(m_numeric.ToString()) }) };
		}

		/// <summary>
		/// Gets the numeric representation of the operator.
		/// </summary>
		/// <param name="unaryOperator">The Unary Operator to convert.</param>
		/// <returns>The numeric representation of the operator.</returns>
		public static explicit operator int(GXUnaryOperator unaryOperator)
		{
			// Throws for operators that are not in the table, and for null.
			return m_internalData[unaryOperator];
		}


		/// <summary>
		/// Gets the operator of the numeric representation.
		/// </summary>
		/// <param name="unaryOperator">The numeric to convert.</param>
		/// <returns>The operator of the numeric representation. Returns null if the code sent is not a valid one.</returns>
		public static explicit operator GXUnaryOperator(int unaryOperator)
		{
			// Pairs index i across separate copies of Values and Keys, so both must enumerate in
			// the same order.
			int[] values = new int[m_internalData.Values.Count];
			m_internalData.Values.CopyTo(values, 0);
			for (int i = 0; i < values.Length; ++i)
			{
				if (values[i] == unaryOperator)
				{
					GXUnaryOperator[] keys = new GXUnaryOperator[m_internalData.Keys.Count];
					m_internalData.Keys.CopyTo(keys, 0);
					return keys[i];
				}
			}
			// Codes that are not in the table give null.
			return null;
		}	
	}
}
