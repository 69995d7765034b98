using System;
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Attribute expression
	/// </summary>
	public sealed class GXAttributeExpression : GXExpression
	{
		//Fields
		private GXAttribute m_attribute;

		/// <summary>
		/// Default constructor. 
		/// </summary>
		public GXAttributeExpression()
		{
			// The expression type is set here so every constructor, chained through this(), gets
			// it.
			ExpressionType = GXExpressionType.ATTRIBUTE;
		}

		/// <summary>
		/// Constructor with the attribute for the expression. 
		/// </summary>
		/// <param name="attribute">Attribute of the expression. (Not null)</param>
		public GXAttributeExpression(GXAttribute attribute) : this()
		{
			CheckNotNullArgument(attribute, "attribute");
			m_attribute = attribute;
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
		/// Gets an array of facts representing the expression. 
		/// </summary>
		/// <returns>The array of facts</returns>
		public override SpcParser.Fact[] ToFacts()
		{
			// Attribute can be set to null through the property after construction, so it is
			// checked again here.
			CheckNotNullArgument(m_attribute, "Attribute");
			List<SpcParser.Fact> list = new List<SpcParser.Fact>();
			// Emits a single fact pairing the attribute number with kind "2", for example
			// attribute 12 gives ("12", "2").
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_attribute.Number.ToString()), new SpcParser.FactSimpleArgument("2") }));
			return list.ToArray();
		}
	}
}
