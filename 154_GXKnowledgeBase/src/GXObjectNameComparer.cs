/*
 * Orders two GXObject instances by comparing the keys their GetNameKey methods return; a null
 * argument or any non-GXObject argument raises ArgumentException.
 */
using System;
using System.Collections;

namespace GXKnowledgeBase
{
	internal sealed class GXObjectNameComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			if (x is GXObject && y is GXObject)
			{
				GXObject objX = (GXObject) x;
				GXObject objY = (GXObject) y;
				return objX.GetNameKey().CompareTo (objY.GetNameKey());
			}
			else
			{
				throw new ArgumentException("The objects are not instances of the GXObject class.");
			}
		}
	}
}
