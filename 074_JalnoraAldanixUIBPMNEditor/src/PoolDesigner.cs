using System.Drawing;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Common.Helpers.Drawing;
using Jalnora.Aldanix.Diagram.UI;
using System;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	/// <summary>
	/// A designer corresponding to a <see cref="Pool"/>.
	/// </summary>
	[Serializable]
	public class PoolDesigner : SwimLaneDesigner
	{
		/// <summary>
		/// Creates a new PoolDesigner initialized with a new <see cref="Pool"/>.
		/// </summary>
		public PoolDesigner() : this(new Pool())
		{
			// The default pool is twice the height of a default lane.
			Bounds = new RectangleF(0, 0, 800, 400);
		}

		/// <summary>
		/// Creates a new PoolDesigner and associates it to a given <see cref="Pool"/>.
		/// </summary>
		/// <param name="pool">Pool used to initialize the pool designer.</param>
		public PoolDesigner(Pool pool)
			: base(pool)
		{
		}
	}
}
