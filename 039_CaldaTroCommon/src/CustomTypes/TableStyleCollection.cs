/*
 * Holds an ordered list of ElementStyle sizes, with a deep copy and order-sensitive equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Common.CustomTypes
{
	public class TableStyleCollection 
	{
		private readonly List<ElementStyle> m_Elements = new List<ElementStyle>();
		public List<ElementStyle> Styles
		{
			get { return m_Elements; }
		}

		public TableStyleCollection Clone()
		{
			var clone = new TableStyleCollection();
			foreach (ElementStyle style in Styles)
			{
				// Copying through the setter leaves the value unchanged, since it was already cut
				// to two decimals.
				var styleClone = new ElementStyle();
				styleClone.Value = style.Value;
				styleClone.Unit = style.Unit;
				clone.Styles.Add(styleClone);
			}
			return clone;
		}

		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
				return true;

			var tableStyle = obj as TableStyleCollection;
			if (tableStyle == null)
				return false;

			// Compares element by element with ElementStyle.Equals, so length and order must both
			// match.
			return Styles.SequenceEqual(tableStyle.Styles);
		}

		public override int GetHashCode()
		{
			// XOR ignores order, and duplicates cancel: two equal styles hash to 0, as does an
			// empty list. Equal lists still always share a hash.
			return Styles.Aggregate(0, (hash, style) => hash ^ style.GetHashCode());
		}
	}
}
