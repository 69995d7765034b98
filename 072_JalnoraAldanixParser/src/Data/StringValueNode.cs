using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Parser.Data
{
	/// <summary>
	/// Represents a string constant.
	/// </summary>
	public class StringValueNode : ValueNode
	{
		// Class Members
		/// <summary>
		/// The String Object.
		/// </summary>
		private readonly String m_String;

		/// <summary>
		/// Initializes a new instance of the <see cref="StringValueNode"/> class.
		/// </summary>
		/// <param name="value"></param>
		public StringValueNode(String value)
		{
			// Drops the first and last character of the literal token. For example, a 5-character
			// token keeps its middle 3 characters. A value shorter than 2 characters throws, and
			// so does null.
			this.m_String = value.Substring(1, value.Length - 2);
		}

		/// <summary>
		/// Gets the value of the String.
		/// </summary>
		/// <value></value>
		public string StringValue
		{
			get { return this.m_String; }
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
			// Returns the text without the removed delimiters.
			return this.m_String;
		}

		/// <summary>
		/// Returns a string representing the completed rule.
		/// Only GxParts are implemented.
		/// </summary>
		/// <returns></returns>
		public override string ToGxCode(Dictionary<string, string> attrVariableMapping, Dictionary<string, string> relDataVariableMapping )
		{
			return this.ToGxCode();
		}
		#endregion

		#region IEquatable<StringValueNode> Members

		/// <summary>
		/// Evaluates whatever the given instance is equals to this instance.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			StringValueNode other = obj as StringValueNode;
			if (other == null)
				return false;

			// Equality ignores case and surrounding whitespace, so " Abc" equals "abc".
			return this.StringValue.ToLower().Trim() == other.StringValue.ToLower().Trim();
		}

		/// <summary>
		/// Serves as a hash function for this object.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Uses the same lowercase and trim normalisation as Equals, so equal nodes give equal
			// hashes.
			return this.StringValue.ToLower().Trim().GetHashCode();
		}
		#endregion
	}
}
