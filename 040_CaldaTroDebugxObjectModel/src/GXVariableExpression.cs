using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Variable expression
	/// </summary>
	public sealed class GXVariableExpression : GXExpression
	{
		//Fields
		private GXVariable m_variable;
		private GXExpression m_row;
		private GXExpression m_column;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public GXVariableExpression()
		{
			// Shared by all constructors through this().
			ExpressionType = GXExpressionType.VARIABLE;
		}

		/// <summary>
		/// Constructor with the variable required for the expression.
		/// </summary>
		/// <param name="variable">Variable object required for the expression. (Not null)</param>
		public GXVariableExpression(GXVariable variable) : this()
		{
			CheckNotNullArgument(variable, "variable");
			m_variable = variable;
		}
		/// <summary>
		/// Constructor with the variable required for the expression and its row.
		/// </summary>
		/// <param name="variable">Variable object required for the expression. (Not null)</param>
		/// <param name="row">Indexer for the row in the variable. (Not null)</param>
		public GXVariableExpression(GXVariable variable, GXExpression row) : this(variable)
		{
			CheckNotNullArgument(row, "row");
			m_row = row;
		}
		/// <summary>
		/// Constructor with the variable required for the expression and its row and column.
		/// </summary>
		/// <param name="variable">Variable object required for the expression. (Not null)</param>
		/// <param name="row">Indexer for the row in the variable. (Not null)</param>
		/// <param name="column">Indexer for the column in the variable. (Not null)</param>
		public GXVariableExpression(GXVariable variable, GXExpression row, GXExpression column) : this(variable, row)
		{
			CheckNotNullArgument(column, "column");
			// A column is accepted only together with a row, through this(variable, row).
			m_column = column;
		}

		/// <summary>
		/// Gets an array of facts representing the expression. 
		/// </summary>
		/// <returns>The array of facts</returns>
		public override SpcParser.Fact[] ToFacts()
		{
			CheckNotNullArgument(m_variable, "Variable");
			
			List<SpcParser.Fact> list = new List<SpcParser.Fact>();
			// Kind "23" carries the variable name as it is, with no quoting.
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_variable.Name), new SpcParser.FactSimpleArgument("23") }));
			
			// Without a row nothing more is emitted, so a column is used only when a row exists.
			// Emitting ')' here closes an indexer, for example v, row, ',', col, ')'.
			if (m_row != null)
			{
				list.AddRange(m_row.ToFacts());
				if (m_column != null)
				{
					SpcParser.Fact commaFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument("','"), new SpcParser.FactSimpleArgument("7") });
					list.Add(commaFact);
					list.AddRange(m_column.ToFacts());
				}

				SpcParser.Fact closeParenthesisFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument("')'"), new SpcParser.FactSimpleArgument("4") });
				list.Add(closeParenthesisFact);
			}
			
			return list.ToArray();
		}
	}
}
