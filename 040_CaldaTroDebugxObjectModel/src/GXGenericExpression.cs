using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
	/// <summary>
	/// GX Generic expression
	/// </summary>
	public sealed class GXGenericExpression : GXExpression
	{
		private Fact m_fact;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public GXGenericExpression()
		{
			// Shared by all constructors through this().
			ExpressionType = GXExpressionType.GENERIC;
		}

		/// <summary>
		/// Constructor with the fact required for the expression.
		/// </summary>
		/// <param name="fact">Fact. (Not null)</param>
		public GXGenericExpression(Fact fact)
			: this()
		{
			// The fact is not checked here, so null is stored and returned as a one-element array
			// holding null.
			m_fact = fact;
		}

		/// <summary>
		/// Gets an array of facts representing the expression. 
		/// </summary>
		/// <returns>The array of facts</returns>
		public override Fact[] ToFacts()
		{
			return new Fact[] { m_fact };
		}
	}
}
