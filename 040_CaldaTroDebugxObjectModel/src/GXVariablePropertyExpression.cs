using System;
using System.Collections.Generic;
using CaldaTro.Debugx.ObjectModel;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Variable Property expression
	/// </summary>
	public sealed class GXVariablePropertyExpression : GXExpression
	{
		//Fields
		private GXVariable m_variable;
		private string m_property;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public GXVariablePropertyExpression()
		{
			// Shared by all constructors through this().
			ExpressionType = GXExpressionType.VARIABLE_PROPERTY;
		}

		/// <summary>
		/// Constructor with the object and property for the expression.
		/// </summary>
		/// <param name="variable">Variable object for the expression. (Not null)</param>
		/// <param name="property">Property name for the expression. (Not null)</param>
		public GXVariablePropertyExpression(GXVariable variable, string property) : this()
		{
			CheckNotNullArgument(variable, "variable");
			CheckNotNullArgument(property, "property");
			// An empty name passes the null check, so this branch is reached with a non-null
			// value.
			if (property == "")
				CheckNotNullArgument(property, "property");
			m_variable = variable;
			m_property = property;
		}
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
		/// Gets or sets the property name of the expression.
		/// </summary>
		public string Property
		{
			/// <summary>
			/// Returns the property name of the expression.
			/// </summary>
			get
			{
				return m_property;
			}
			/// <summary>
			/// Sets the property name of the expression.
			/// </summary>
			set
			{
				m_property = value;
			}
		}

		/// <summary>
		/// Gets an array of facts representing the expression. 
		/// </summary>
		/// <returns>The array of facts</returns>
		public override SpcParser.Fact[] ToFacts()
		{
			CheckNotNullArgument(m_variable, "Variable");
			CheckNotNullArgument(m_property, "Property");
			// An empty property passes the null check, so it is rejected here.
			if (m_property == "")
				throw new ArgumentException("Property must not be empty.", "Property");

			List<SpcParser.Fact> list = new List<SpcParser.Fact>();

			//variable
			SpcParser.Fact variableFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_variable.Name), new SpcParser.FactSimpleArgument("23"), new SpcParser.FactSimpleArgument("0"), new SpcParser.FactSimpleArgument("0") });
			
			//property
			string property = m_property;
			
			// Quotes are added only where missing, so an already quoted name is not quoted twice.
			if (!property.StartsWith("'"))
				property = "'" + property;
			if (!property.EndsWith("'"))
				property += "'";
			SpcParser.Fact propertyFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(property), new SpcParser.FactSimpleArgument("3"), new SpcParser.FactSimpleArgument("0"), new SpcParser.FactSimpleArgument("0") });
			
			//variable, property
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactListArgument(new SpcParser.FactArgument[] { variableFact, propertyFact }), new SpcParser.FactSimpleArgument("29") }));
			
			return list.ToArray();
		}
	}
}
