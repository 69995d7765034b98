using System;
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Represents an Lane of Business Process Diagram
	/// </summary>
	/// <remarks>
	/// A Lane is a SwimLane with parent
	/// </remarks>
	[Serializable]
	public class Lane : SwimLane
	{
		/// <summary>
		/// Create a Lane
		/// </summary>
		public Lane()
			: base()
		{
			// Default size for a new lane, 800 by 200: the same width as a Pool's 800 by 400 and
			// half its height.
			this.GraphicalProperties.Size = new System.Drawing.SizeF(800, 200);
		}

		/// <summary>
		/// Create a Lane from serilized info
		/// </summary>
		public Lane(System.Runtime.Serialization.SerializationInfo information, System.Runtime.Serialization.StreamingContext context)
			: base(information, context)
		{
		}

		/// <summary>
		/// Lane element type name
		/// </summary>
		public override string Type { get { return Messages.Lane; } }

		/// <summary>
		/// Type name, can be useful in Menu/Dialog/...
		/// </summary>
		public override string Description { get { return ElementName; } }
		
		/// <summary>
		/// A readonly Lane is ok?
		/// </summary>
		public override bool IsReadOnly
		{
			// Always false, so a lane is never read-only.
			get { return false; }
		}
	}
}
