using System;
using System.Collections.Generic;
using CaldaTro.Debugx.ObjectModel;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Attribute Property expression
	/// </summary>
	public sealed class GXAttributePropertyExpression : GXExpression
	{
		//Fields
		private GXAttribute m_attribute;
		private string m_property;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public GXAttributePropertyExpression()
		{
			// Shared by all constructors through this().
			ExpressionType = GXExpressionType.ATTRIBUTE_PROPERTY;
		}

		/// <summary>
		/// Constructor with the object and property for the expression.
		/// </summary>
		/// <param name="attribute">Attribute object for the expression. (Not null)</param>
		/// <param name="property">Property name for the expression. (Not null)</param>
		public GXAttributePropertyExpression(GXAttribute attribute, string property) : this()
		{
			CheckNotNullArgument(attribute, "attribute");
			CheckNotNullArgument(property, "property");
			// An empty name passes the null check, so this branch is reached with a non-null
			// value.
			if (property == "")
				CheckNotNullArgument(property, "property");
			m_attribute = attribute;
			m_property = property;
		}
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
			CheckNotNullArgument(m_attribute, "Attribute");
			CheckNotNullArgument(m_property, "Property");
			// An empty property passes the null check above, so it is rejected here.
			if (m_property == "")
				throw new ArgumentException("Property must not be empty.", "Property");

			List<SpcParser.Fact> list = new List<SpcParser.Fact>();

			//attribute
			SpcParser.Fact attributeFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_attribute.Number.ToString()), new SpcParser.FactSimpleArgument("2") });
			
			//property
			string property = m_property;
			
			// Quotes are added only where missing, so "Name" and "'Name'" both become "'Name'".
			if (!property.StartsWith("'"))
				property = "'" + property;
			if (!property.EndsWith("'"))
				property += "'";
			SpcParser.Fact propertyFact = new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(property), new SpcParser.FactSimpleArgument("3") });
			
			//attribute, property
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactListArgument(new SpcParser.FactArgument[] { attributeFact, propertyFact }), new SpcParser.FactSimpleArgument("29") }));
			
			return list.ToArray();
		}
	}
}
