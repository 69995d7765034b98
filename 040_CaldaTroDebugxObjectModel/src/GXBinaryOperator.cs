using System;
using System.Collections.Generic;
using CaldaTro.Debugx.ObjectModel;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Binary Operator
	/// </summary>
	public class GXBinaryOperator : GXExpression
	{
		//Fields
		private static Dictionary<GXBinaryOperator, int> m_internalData = new Dictionary<GXBinaryOperator, int>();
		/// <summary>
		/// The number given here is the one ToFacts emits. The dictionary code below is a separate
		/// numbering used only by the int conversions.
		/// </summary>
		public static readonly GXBinaryOperator UNKNOWN = new GXBinaryOperator("", 0);
		/// <summary>
		/// AND and OR share 9 and the comparisons share 10, so that number alone does not identify
		/// an operator; the dictionary codes are unique.
		/// </summary>
		public static readonly GXBinaryOperator AND = new GXBinaryOperator("'.AND.'", 9);
		public static readonly GXBinaryOperator OR = new GXBinaryOperator("'.OR.'", 9);
		public static readonly GXBinaryOperator EQUAL = new GXBinaryOperator("=", 10);
		public static readonly GXBinaryOperator NOT_EQUAL = new GXBinaryOperator("<>", 10);
		public static readonly GXBinaryOperator GREATER_THAN_OR_EQUAL = new GXBinaryOperator(">=", 10);
		public static readonly GXBinaryOperator GREATER_THAN = new GXBinaryOperator(">", 10);
		public static readonly GXBinaryOperator LESS_THAN_OR_EQUAL = new GXBinaryOperator("<=", 10);
		public static readonly GXBinaryOperator LESS_THAN = new GXBinaryOperator("<", 10);
		public static readonly GXBinaryOperator ADDITION = new GXBinaryOperator("+", 5);
		public static readonly GXBinaryOperator SUBTRACTION = new GXBinaryOperator("-", 5);
		public static readonly GXBinaryOperator MULTIPLICATION = new GXBinaryOperator("*", 6);
		public static readonly GXBinaryOperator DIVISION = new GXBinaryOperator("/", 6);
		public static readonly GXBinaryOperator EXPONENTIAL = new GXBinaryOperator("^", 6);

		private string m_literal;
		private int m_numeric;

		//Methods

		static GXBinaryOperator()
		{
			// The code 3 is absent from this table, so (GXBinaryOperator)3 returns null.
			m_internalData.Add(UNKNOWN, 0);
			m_internalData.Add(AND, 1);
			m_internalData.Add(OR, 2);
			m_internalData.Add(EQUAL, 4);
			m_internalData.Add(NOT_EQUAL, 5);
			m_internalData.Add(GREATER_THAN_OR_EQUAL, 6);
			m_internalData.Add(GREATER_THAN, 7);
			m_internalData.Add(LESS_THAN_OR_EQUAL, 8);
			m_internalData.Add(LESS_THAN, 9);
			m_internalData.Add(ADDITION, 10);
			m_internalData.Add(SUBTRACTION, 11);
			m_internalData.Add(MULTIPLICATION, 12);
			m_internalData.Add(DIVISION, 13);
			m_internalData.Add(EXPONENTIAL, 14);
		}

		/// <summary>
		/// Private constructor with the literal and the numeric.
		/// </summary>
		/// <param name="literal">The operator string.</param>
		/// <param name="numeric">The operator numeric representation.</param>
		private GXBinaryOperator(string literal, int numeric)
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
			// Emits the literal with its ToFacts number, for example "+" gives ("+", "5") and not
			// its code 10.
			return new SpcParser.Fact[] { new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_literal), new SpcParser.FactSimpleArgument(m_numeric.ToString()) }) };
		}

		/// <summary>
		/// Gets the numeric representation of the operator.
		/// </summary>
		/// <param name="binaryOperator">The Binary Operator to convert.</param>
		/// <returns>The numeric representation of the operator.</returns>
		public static explicit operator int(GXBinaryOperator binaryOperator)
		{
			// Throws KeyNotFoundException for an operator that is not in the table, including
			// null, which Dictionary rejects as a key.
			return m_internalData[binaryOperator];
		}

		/// <summary>
		/// Gets the operator of the numeric representation.
		/// </summary>
		/// <param name="binaryOperator">The numeric to convert.</param>
		/// <returns>The operator of the numeric representation. Returns null if the code sent is not a valid one.</returns>
		public static explicit operator GXBinaryOperator(int binaryOperator)
		{
			// Values and Keys are read separately, and index i is paired across the two copies.
			// This relies on both collections enumerating in the same order.
			int[] values = new int[m_internalData.Values.Count];
			m_internalData.Values.CopyTo(values, 0);
			for (int i = 0; i < values.Length; ++i)
			{
				if (values[i] == binaryOperator)
				{
					GXBinaryOperator[] keys = new GXBinaryOperator[m_internalData.Keys.Count];
					m_internalData.Keys.CopyTo(keys, 0);
					return keys[i];
				}
			}
			// Codes that are not in the table give null instead of throwing.
			return null;
		}
	}
}
