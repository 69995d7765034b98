using System;
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Variable Method expression
	/// </summary>
	public sealed class GXVariableMethodExpression : GXExpression
	{
		//Fields
		private GXVariable m_variable;
		private string m_method = null;
		private List<GXExpression> m_arguments = new List<GXExpression>();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public GXVariableMethodExpression()
		{
			// Shared by all constructors through this().
			ExpressionType = GXExpressionType.VARIABLE_METHOD;
		}

		/// <summary>
		/// Constructor with the object to invoke on, the method to invoke and the arguments for the method
		/// </summary>
		/// <param name="variable">Variable object to invoke the method on. (Not null)</param>
		/// <param name="method">Method's name to invoke. (Not null)</param>
		public GXVariableMethodExpression(GXVariable variable, string method) : this()
		{
			CheckNotNullArgument(variable, "variable");
			// CheckNotNullArgument is reached only when the name is null or empty.
			if (String.IsNullOrEmpty(method))
				CheckNotNullArgument(method, "method");
			m_variable = variable;
			m_method = method;
		}
		/// <summary>
		/// Constructor with the object to invoke on, the method to invoke and the arguments for the method.
		/// </summary>
		/// <param name="variable">Variable object to invoke the method on. (Not null)</param>
		/// <param name="method">Method's name to invoke. (Not null)</param>
		/// <param name="arguments">List of arguments for the method. (Not null)</param>
		public GXVariableMethodExpression(GXVariable variable, string method, List<GXExpression> arguments) : this(variable, method)
		{
			CheckNotNullArgument(arguments, "arguments");
			// The caller's list is kept by reference, so later changes to it show up in the
			// emitted facts.
			m_arguments = arguments;
		}
		/// <summary>
		/// Constructor with the object to invoke on, the method to invoke and the expressions for the method.
		/// </summary>
		/// <param name="variable">Variable object to invoke the method on. (Not null)</param>
		/// <param name="method">Method's name to invoke. (Not null)</param>
		/// <param name="arguments">Array of arguments for the method. (Not null)</param>
		public GXVariableMethodExpression(GXVariable variable, string method, GXExpression[] arguments) : this(variable, method, new List<GXExpression>(arguments))
		{ }
		/// <summary>
		/// Gets or sets the variable of the expression.
		/// </summary>
		public GXVariable Variable
		{
			/// <summary>
			/// Returns the variable of the expression.
			/// </summary>
			get
			{
				return m_variable;
			}
			/// <summary>
			/// Sets the variable of the expression.
			/// </summary>
			set
			{
				m_variable = value;
			}
		}
		/// <summary>
		/// Gets or sets the method to call.
		/// </summary>
		public string Method
		{
			/// <summary>
			/// Returns the method to call.
			/// </summary>
			get
			{
				return m_method;
			}
			/// <summary>
			/// Sets the method to call.
			/// </summary>
			set
			{
				m_method = value;
			}
		}
		/// <summary>
		/// Gets or sets the list of arguments to call the method with.
		/// </summary>
		public List<GXExpression> Arguments
		{
			/// <summary>
			/// Returns the list of arguments to call the method with.
			/// </summary>
			get
			{
				return m_arguments;
			}
			/// <summary>
			/// Sets the list of arguments to call the method with.
			/// </summary>
			set
			{
				m_arguments = value;
			}
		}

		/// <summary>
		/// Gets an array of facts representing the expression. 
		/// </summary>
		/// <returns>The array of facts</returns>
		public override SpcParser.Fact[] ToFacts()
		{
			// Properties can be set to null or empty after construction, so everything is
			// validated again here.
			CheckNotNullArgument(m_variable, "Variable");
			if (String.IsNullOrEmpty(m_method))
				CheckNotNullArgument(m_method, "Method");
			CheckNotNullArgument(m_arguments, "Arguments");

			List<SpcParser.Fact> list = new List<SpcParser.Fact>();
			//variable
			SpcParser.Fact variableFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_variable.Name), new SpcParser.FactSimpleArgument("23"), new SpcParser.FactSimpleArgument("0"), new SpcParser.FactSimpleArgument("0") });

			//method
			string method = m_method;
			// "(" is appended before the quoting, so "Add" becomes "'Add('". A name that already
			// ends in a quote gets no "(".
			if (!method.EndsWith("("))
				method += "(";
			if (!method.StartsWith("'"))
				method = "'" + method;
			if (!method.EndsWith("'"))
				method += "'";
			// The variable and method facts carry two extra "0" arguments, which differs from the
			// attribute property form.
			SpcParser.Fact methodFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(method), new SpcParser.FactSimpleArgument("1"), new SpcParser.FactSimpleArgument("0"), new SpcParser.FactSimpleArgument("0") });

			//variable, method
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactListArgument(new SpcParser.FactArgument[] { variableFact, methodFact }), new SpcParser.FactSimpleArgument("31") }));

			//arguments
			if (m_arguments.Count > 0)
			{
				SpcParser.Fact commaFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument("','"), new SpcParser.FactSimpleArgument("7") });
				for (int i = 0; i < m_arguments.Count; i++)
				{
					list.AddRange(m_arguments[i].ToFacts());
					// Commas go only between arguments, never after the last one.
					if (i < m_arguments.Count - 1)
						list.Add(commaFact);
				}
			}
			
			//)
			SpcParser.Fact closeParenthesisFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument("')'"), new SpcParser.FactSimpleArgument("4") });
			// Always emitted, even with no arguments, to close the "(" in the method fact.
			list.Add(closeParenthesisFact);
			
			return list.ToArray();
		}
	}
}
