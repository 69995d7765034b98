using System;
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Represents an Pool of Business Process Diagram
	/// </summary>
	/// <remarks>
	/// A Pool is a SwimLane without parent
	/// </remarks>
	[Serializable]
	public class Pool : SwimLane
	{
		/// <summary>
		/// Create a Pool
		/// </summary>
		public Pool()
			: base()
		{
			// Default size for a new pool, 800 by 400: the same width as a Lane and twice its
			// default height.
			this.GraphicalProperties.Size = new System.Drawing.SizeF(800, 400);
		}

		/// <summary>
		/// Create a Pool from serilized info
		/// </summary>
		public Pool(System.Runtime.Serialization.SerializationInfo information, System.Runtime.Serialization.StreamingContext context)
			: base(information, context)
		{
		}

		/// <summary>
		/// Pool element type name
		/// </summary>
		public override string Type 
		{ 
			get { return Messages.Pool; } 
		}

		/// <summary>
		/// Type name, can be useful in Menu/Dialog/...
		/// </summary>
		public override string Description { get { return ElementName; } }

		/// <summary>
		/// A readonly Pool is ok?
		/// </summary>
		public override bool IsReadOnly
		{
			// Always false, so a pool is never read-only.
			get { return false; }
		}
	}
}
