using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// The graphical properties of a link: besides those of every element, the points of its route
	/// (PathPoints; null when the route is computed from the ports).
	/// </summary>
	[Serializable]
	public class PathGraphicalProperties : GraphicalProperties
	{
		public const string PROP_PATH_POINTS = "PathPoints";

		public PathGraphicalProperties()
		{
			AddDefinitions(new[] { new Jalnora.Common.Properties.PropDefinition(PROP_PATH_POINTS, typeof(PointF[]), null, null, null) });
		}

		public PathGraphicalProperties(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public PointF[] Points
		{
			get { return GetPropertyValue<PointF[]>(PROP_PATH_POINTS); }
			set { SetPropertyValue(PROP_PATH_POINTS, value); }
		}
	}
}
