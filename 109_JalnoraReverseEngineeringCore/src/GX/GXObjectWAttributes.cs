/*
 * Base for objects that own a GXAttributeCollection, which starts empty, and that can look up an
 * attribute by name.
 */
using Jalnora.ReverseEngineering.Config.Util;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public abstract class GXObjectWAttributes : GXObject
	{
		protected GXAttributeCollection attributes;

		public GXObjectWAttributes()
		{
			attributes = new GXAttributeCollection();
		}
		public GXAttributeCollection Attributes
		{
			get
			{
				return attributes;
			}
			set
			{
				attributes = value;
			}
		}
		/// <summary>
		/// Scans in order and returns the first attribute whose Name matches attName under
		/// StringUtil.EqualsIgnoreCase; it returns null when none matches.
		/// </summary>
		public GXAttribute GetAttribute(string attName)
		{
			foreach (GXAttribute attribute in attributes)
			{
				if (StringUtil.EqualsIgnoreCase(attribute.Name, attName))
					return attribute;
			}
			return null;
		}
	}
}
