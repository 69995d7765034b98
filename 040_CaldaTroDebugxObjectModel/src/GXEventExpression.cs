using System;
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Event expression
	/// </summary>
	public sealed class GXEventExpression : GXExpression
	{
		//Fields
		private string m_eventName;

		/// <summary>
		/// Default constructor. 
		/// </summary>
		public GXEventExpression()
		{
			// Shared by all constructors through this().
			ExpressionType = GXExpressionType.EVENT;
		}

		/// <summary>
		/// Constructor with the event name required for the expression.
		/// </summary>
		/// <param name="eventName">Event name required for the expression. (Not null)</param>
		public GXEventExpression(string eventName) : this()
		{
			// An empty name is rejected the same way as null, by passing null to the check.
			if (String.IsNullOrEmpty(eventName))
				CheckNotNullArgument(null, "eventName");
			m_eventName = eventName;
		}

		/// <summary>
		/// Gets or sets the event name of the expression.
		/// </summary>
		public string EventName
		{
			/// <summary>
			/// Returns the event name of the expression.
			/// </summary>
			get
			{
				return m_eventName;
			}
			/// <summary>
			/// Sets the event name of the expression.
			/// </summary>
			set
			{
				m_eventName = value;
			}
		}

		/// <summary>
		/// Gets an array of facts representing the expression. 
		/// </summary>
		/// <returns>The array of facts</returns>
		public override SpcParser.Fact[] ToFacts()
		{
			// The name can be cleared through the setter, so it is checked again here.
			if (String.IsNullOrEmpty(m_eventName))
				CheckNotNullArgument(null, "EventName");
			List<SpcParser.Fact> list = new List<SpcParser.Fact>();

			// The name is emitted as it is, without the quoting that method and property names
			// get.
			list.Add(new SpcParser.Fact("t", new SpcParser.FactArgument[] { new SpcParser.FactSimpleArgument(m_eventName), new SpcParser.FactSimpleArgument("1") }));

			return list.ToArray();
		}
	}
}
