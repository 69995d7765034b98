/*
 * Records an object key and a property name as a location, with a display string fixed when the
 * position is built.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Location
{
	public class KBObjectPropertyPosition : IKBObjectPropertyPosition
	{
		private readonly EntityKey m_ObjectKey;
		private string m_PropertyName;
		private readonly string m_PositionString;

		public KBObjectPropertyPosition(KBObject obj, string propertyName)
		{
			m_ObjectKey = obj.Key;
			m_PropertyName = propertyName;
			// Built once here, so later renames of the object or property are not reflected;
			// m_PropertyName must be set first because GetDisplayName reads it.
			m_PositionString = Messages.FormatObjectPropertyPosition(obj.GetFullName(), GetDisplayName(obj));
		}

		/// <summary>
		/// Si la property no exista devuelve el nombre de la property
		/// </summary>
		private string GetDisplayName(KBObject obj)
		{
			Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor pspec = obj.GetPropertyDescriptor(m_PropertyName);
			// With no descriptor, the raw property name stands in for the display name.
			if (pspec != null)
			{
				return pspec.FormattedDisplayName;
			}
			return m_PropertyName;
		}

		#region IKBObjectPropertyPosition Members

		public EntityKey ObjectKey
		{
			get { return m_ObjectKey; }
		}

		public string PropertyName
		{
			get { return m_PropertyName; }
		}
		#endregion

		public override string ToString()
		{
			return m_PositionString;
		}
	}
}
