/*
 * A serializable subgraph type that adds nothing to GoSubGraph's behaviour.
 */
using System;
using System.Drawing.Drawing2D;
using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	[Serializable]
	public class SubGraphShape : GoSubGraph
	{
		public SubGraphShape()
		{
		}
	}
}
