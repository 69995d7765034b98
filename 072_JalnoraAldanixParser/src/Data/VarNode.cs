using System;
using System.Collections.Generic;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;

namespace Jalnora.Aldanix.Parser.Data
{
	/// <summary>
	/// Represents a variable node.
	/// </summary>
	public class VarNode : ValueNode
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VarNode"/> class.
		/// </summary>
		/// <param name="var"></param>
		public VarNode(RelevantData var)
		{
			this.Variable = var;
		}

		/// <summary>
		/// Gets the relevant data.
		/// </summary>
		/// <value></value>
		public RelevantData Variable
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the variable`s name.
		/// </summary>
		/// <value></value>
		public String Name
		{
			get { return this.Variable.Name; }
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
			// Writes the relevant data name as is, with "&" in front.
			return "&" + this.Variable.Name;
		}

		/// <summary>
		/// Returns a string representing the completed rule.
		/// Only GxParts are implemented.
		/// </summary>
		/// <returns></returns>
		public override string ToGxCode(Dictionary<string, string> attrVariableMapping, Dictionary<string, string> relDataVariableMapping )
		{
			// The mapped name replaces the original name. A name that is missing from
			// relDataVariableMapping throws KeyNotFoundException. attrVariableMapping is not used.
			return "&" + relDataVariableMapping[this.Variable.Name];
		}
		#endregion

		#region IEquatable<VarNode> Members

		/// <summary>
		/// Evaluates whatever the given instance is equals to this instance.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			VarNode other = obj as VarNode;
			if (other == null)
				return false;

			// Variables match by name, ignoring case and surrounding whitespace.
			return this.Variable.Name.ToLower().Trim() == other.Variable.Name.ToLower().Trim();
		}

		/// <summary>
		/// Serves as a hash function for this object.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return this.Variable.Name.ToLower().Trim().GetHashCode();
		}
		#endregion
	}
}
