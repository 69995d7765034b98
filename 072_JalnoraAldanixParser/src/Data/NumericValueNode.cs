using System;
using System.Collections.Generic;
using System.Globalization;

namespace Jalnora.Aldanix.Parser.Data
{
	/// <summary>
	/// Represents a numeric constant.
	/// </summary>
	public class NumericValueNode : ValueNode
	{
		// Class Members.
		private readonly Double m_Value;

		/// <summary>
		/// Initializes a new instance of the <see cref="NumericValueNode"/> class.
		/// </summary>
		/// <param name="value"></param>
		public NumericValueNode(Double value)
		{
			// Any double is accepted, including NaN and infinities; nothing here checks the range.
			this.m_Value = value;
		}

		/// <summary>
		/// Gets the numeric constant value.
		/// </summary>
		/// <value></value>
		public Double Value
		{
			get { return this.m_Value; }
		}

		/// <summary>
		/// Used in the Visitor Pattern to visit the node.
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(SyntaxNodeVisitor visitor)
		{
			visitor.Visit(this);
		}

		#region IConvertToGxCode Members

		/// <summary>
		/// Returns a string representing the completed rule.
		/// </summary>
		/// <returns></returns>
		public override string ToGxCode()
		{
			// Formats with the invariant culture, so the decimal separator in the output does not
			// depend on the thread's settings.
			return this.m_Value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns a string representing the completed rule.
		/// Only GxParts are implemented.
		/// </summary>
		/// <returns></returns>
		public override string ToGxCode(Dictionary<string, string> attrVariableMapping, Dictionary<string, string> relDataVariableMapping )
		{
			// A constant does not depend on either mapping, so both are ignored.
			return this.ToGxCode();
		}
		#endregion

		#region IEquatable<NumericValueNode> Members

		/// <summary>
		/// Evaluates whatever the given instance is equals to this instance.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			NumericValueNode other = obj as NumericValueNode;
			if (other == null)
				return false;

			// Exact double comparison. A NaN value is never equal, not even to itself.
			return this.Value == other.Value;
		}

		/// <summary>
		/// Serves as a hash function for this object.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}
		#endregion
	}
}
