/*
 * Holds an editor marker: a fixed identity key, name and type, plus a start position, an optional
 * end position and a style that callers can replace. Public constructors give each new marker a
 * fresh Guid, while the protected one takes a key so that clones keep the same identity.
 */
using System;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Location;

namespace Jalnora.FrameworkDE.Markers
{
	public class Marker : IMarker, ICloneable
	{
		private readonly Guid m_Key;
		private readonly string m_Name;
		private IPosition m_StartPosition;
		private IPosition m_EndPosition;
		private readonly MarkerType m_MarkerType;
		private IMarkerStyle m_MarkerStyle;

		public Marker(string name, MarkerType markerType, IPosition startPosition)
			: this(name, markerType, startPosition, null)
		{ }

		public Marker(string name, MarkerType markerType, IPosition startPosition, IPosition endPosition)
			: this(Guid.NewGuid(), name, markerType, startPosition, endPosition)
		{ }

		/// <summary>
		/// Stores the arguments as given, without checks; the style starts null until it is set
		/// through MarkerStyle.
		/// </summary>
		protected Marker(Guid key, string name, MarkerType markerType, IPosition startPosition, IPosition endPosition)
		{
			m_Key = key;
			m_Name = name;
			m_MarkerType = markerType;
			m_StartPosition = startPosition;
			m_EndPosition = endPosition;
		}

		#region IMarker Members

		public Guid Key
		{
			get { return m_Key; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public Jalnora.Common.Location.IPosition StartPosition
		{
			get { return m_StartPosition; }
			set { m_StartPosition = value; }
		}

		public Jalnora.Common.Location.IPosition EndPosition
		{
			get { return m_EndPosition; }
			set { m_EndPosition = value; }
		}

		public Jalnora.Architecture.UI.Framework.Editors.MarkerType MarkerType
		{
			get { return m_MarkerType; }
		}

		public Jalnora.Architecture.UI.Framework.Editors.IMarkerStyle MarkerStyle
		{
			get { return m_MarkerStyle; }
			set { m_MarkerStyle = value; }
		}

		#endregion

		/// <summary>
		/// The copy keeps the same Key and shares the same position objects. A style that is
		/// present is cloned, so restyling the copy leaves this marker's style unchanged.
		/// </summary>
		public virtual object Clone()
		{
			return new Marker(m_Key, m_Name, m_MarkerType, m_StartPosition, m_EndPosition)
			{
				m_MarkerStyle = m_MarkerStyle == null ? null : m_MarkerStyle.Clone() as IMarkerStyle,
			};
		}
	}
}
