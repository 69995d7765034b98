using System.Collections.Generic;

namespace Jalnora.Aldanix.Parser.Data
{
	/// <summary>
	/// Represents the (param, parameters) construct.
	/// </summary>
	public class ParameterListNode : SyntaxNode
	{
		/// <summary>
		/// This may be the same list object as a tail node's list, so changes made through one node
		/// show up in the other.
		/// </summary>
		readonly IList<ValueNode> m_ParametersList;

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterListNode"/> class.
		/// </summary>
		public ParameterListNode()
		{
			m_ParametersList = new List<ValueNode>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterListNode"/> class.
		/// </summary>
		/// <param name="parameter"></param>
		/// <param name="tail"></param>
		public ParameterListNode(ValueNode parameter, ParameterListNode tail)
		{
			// The tail's list is reused, not copied. The new parameter goes before the tail's
			// parameters, so the list keeps source order.
			if (tail != null)
				this.m_ParametersList = tail.Parameters;
			else
				this.m_ParametersList = new List<ValueNode>();

			this.m_ParametersList.Insert(0, parameter);
		}

		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value></value>
		public IList<ValueNode> Parameters
		{
			get { return this.m_ParametersList; }
		}

		/// <summary>
		/// Used in the Visitor Pattern to visit the node.
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(SyntaxNodeVisitor visitor)
		{
			// The visitor sees each parameter in list order. The list node itself is never
			// visited.
			foreach (ValueNode node in this.m_ParametersList)
			{
				node.Accept(visitor); 
			}
		}
	}
}
