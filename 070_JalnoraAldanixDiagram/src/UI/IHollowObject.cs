using System.Drawing;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// A designer with an open area inside it (an expanded subprocess, a group), where the objects
	/// beneath stay reachable.
	/// </summary>
	public interface IHollowObject
	{
		bool IsInHollowArea(PointF point);
	}
}
