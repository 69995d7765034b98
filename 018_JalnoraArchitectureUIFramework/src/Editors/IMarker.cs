/*
 * Describes a cloneable editor marker spanning a start and end position, with a key, name, type
 * and changeable style.
 */
using System;
using Jalnora.Common.Location;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public interface IMarker : ICloneable
	{
		Guid Key { get; }

		string Name { get; }
		IPosition StartPosition { get; set; }
		IPosition EndPosition { get; set; }
		MarkerType MarkerType { get; }
		IMarkerStyle MarkerStyle { get; set; }
	}
}
