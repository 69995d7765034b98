/*
 * Adds an enabled flag to a marker. The shorter public constructors fill in a null end position
 * and set enabled to true, and each public constructor creates a fresh key.
 */
using System;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Location;


namespace Jalnora.FrameworkDE.Markers
{
	public class StateMarker : Marker, IStateMarker
	{
		private bool m_enabled;

		public StateMarker(string name, MarkerType markerType, IPosition startPosition)
			: this(name, markerType, startPosition, null)
		{ }


		public StateMarker(string name, MarkerType markerType, IPosition startPosition, IPosition endPosition)
			: this(name, markerType, startPosition, endPosition, true)
		{ }

		public StateMarker(string name, MarkerType markerType, IPosition startPosition, IPosition endPosition, bool enabled)
			: this(Guid.NewGuid(), name, markerType, startPosition, endPosition, enabled)
		{ }

		protected StateMarker(Guid key, string name, MarkerType markerType, IPosition startPosition, IPosition endPosition, bool enabled)
			: base(key, name, markerType, startPosition, endPosition)
		{ 
			m_enabled = enabled;
		}


		#region IStateMarker Members

		public bool Enabled
		{
			get { return m_enabled; }
			set { m_enabled = value; }
		}
		#endregion IStateMarker Members

		/// <summary>
		/// Builds the copy through the protected constructor so it keeps this marker's Key and
		/// enabled state. Positions are shared, and a style that is present is cloned and assigned
		/// through the property.
		/// </summary>
		public override object Clone()
		{
			return new StateMarker(this.Key, this.Name, this.MarkerType, this.StartPosition, this.EndPosition, m_enabled)
			{
				MarkerStyle = this.MarkerStyle == null ? null : this.MarkerStyle.Clone() as IMarkerStyle
			};
		}
	}
}
