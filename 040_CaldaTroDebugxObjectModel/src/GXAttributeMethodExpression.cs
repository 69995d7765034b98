using System;
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Attribute Method expression
	/// </summary>
	public sealed class GXAttributeMethodExpression : GXExpression
	{
		//Fields
		private GXAttribute m_attribute;
		private string m_method = null;
		private List<GXExpression> m_arguments = new List<GXExpression>();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public GXAttributeMethodExpression()
		{
			// Set here so the other constructors, which chain through this(), all carry the same
			// type.
			ExpressionType = GXExpressionType.ATTRIBUTE_METHOD;
		}
		
		/// <summary>
		/// Constructor with the object to invoke on, the method to invoke and the arguments for the method
		/// </summary>
		/// <param name="attribute">Attribute object to invoke the method on. (Not null)</param>
		/// <param name="method">Method's name to invoke. (Not null)</param>
		public GXAttributeMethodExpression(GXAttribute attribute, string method) : this()
		{
			CheckNotNullArgument(attribute, "attribute");
			// CheckNotNullArgument is reached only when the name is null or empty.
			if (String.IsNullOrEmpty(method))
				CheckNotNullArgument(method, "method");
			m_attribute = attribute;
			m_method = method;
		}
		/// <summary>
		/// Constructor with the object to invoke on, the method to invoke and the arguments for the method.
		/// </summary>
		/// <param name="attribute">Attribute object to invoke the method on. (Not null)</param>
		/// <param name="method">Method's name to invoke. (Not null)</param>
		/// <param name="arguments">List of arguments for the method. (Not null)</param>
		public GXAttributeMethodExpression(GXAttribute attribute, string method, List<GXExpression> arguments) : this(attribute, method)
		{
			CheckNotNullArgument(arguments, "arguments");
			// The caller's list is kept by reference, so later changes to it show up in the
			// emitted facts.
			m_arguments = arguments;
		}
		/// <summary>
		/// Constructor with the object to invoke on, the method to invoke and the expressions for the method.
		/// </summary>
		/// <param name="attribute">Attribute object to invoke the method on. (Not null)</param>
		/// <param name="method">Method's name to invoke. (Not null)</param>
		/// <param name="arguments">Array of arguments for the method. (Not null)</param>
		public GXAttributeMethodExpression(GXAttribute attribute, string method, GXExpression[] arguments) : this(attribute, method, new List<GXExpression>(arguments))
		{ }
		/// <summary>
		/// Gets or sets the attribute of the expression.
		/// </summary>
		public GXAttribute Attribute
		{
			/// <summary>
			/// Returns the attribute of the expression.
			/// </summary>
			get
			{
				return m_attribute;
			}
			/// <summary>
			/// Sets the attribute of the expression.
			/// </summary>
			set
			{
				m_attribute = value;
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
			// Properties can be changed after construction, so every field is validated again
			// before emitting.
			CheckNotNullArgument(m_attribute, "Attribute");
			if (String.IsNullOrEmpty(m_method))
				CheckNotNullArgument(m_method, "Method");
			CheckNotNullArgument(m_arguments, "Arguments");

			List<SpcParser.Fact> list = new List<SpcParser.Fact>();
			//attribute
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_attribute.Number.ToString()), new SpcParser.FactSimpleArgument("2"), new SpcParser.FactSimpleArgument("0"), new SpcParser.FactSimpleArgument("0") }));
			
			//method
			string method = m_method;
			// The order matters: "(" is appended before the quotes are added, so "Trim" becomes
			// "'Trim('". A name that already ends in a quote gets no "(" added, so "'Trim'" stays
			// as it is.
			if (!method.EndsWith("("))
				method += "(";
			if (!method.StartsWith("'"))
				method = "'" + method;
			if (!method.EndsWith("'"))
				method += "'";
			// This fact is not added to the list on its own; it appears only inside the combined
			// fact below.
			SpcParser.Fact methodFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(method), new SpcParser.FactSimpleArgument("1"), new SpcParser.FactSimpleArgument("0"), new SpcParser.FactSimpleArgument("0") });
			
			//attribute, method
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactListArgument(new SpcParser.FactArgument[] { list[0], methodFact }), new SpcParser.FactSimpleArgument("31") }));
			
			//arguments
			if (m_arguments.Count > 0)
			{
				// One comma fact instance is shared by every separator position.
				SpcParser.Fact commaFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument("','"), new SpcParser.FactSimpleArgument("7") });
				for (int i = 0; i < m_arguments.Count; i++)
				{
					list.AddRange(m_arguments[i].ToFacts());
					// This check puts commas only between arguments: three arguments give a, ',',
					// b, ',', c.
					if (i < m_arguments.Count - 1)
						list.Add(commaFact);
				}
			}

			//)
			SpcParser.Fact closeParenthesisFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument("')'"), new SpcParser.FactSimpleArgument("4") });
			// The closing parenthesis is always emitted, even with no arguments, to close the "("
			// in the method fact.
			list.Add(closeParenthesisFact);
			
			return list.ToArray();
		}
	}
}
