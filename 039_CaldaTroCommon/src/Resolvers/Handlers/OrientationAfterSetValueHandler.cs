/*
 * When a line part's orientation changes, swaps its Width and Height silently. It then reapplies
 * LineWidth to the dimension that matches the new orientation, so a horizontal line turned
 * vertical keeps its length and its thickness.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class OrientationAfterSetValueHandler : IAfterSetValueHandler
	{
		private static void SwapSize(IPropertyBag properties)
		{
			int width = properties.GetPropertyValue<int>("Width");
			int height = properties.GetPropertyValue<int>("Height");
			((PropertyManager)properties).SilentSetPropertyValue("Width", height);
			((PropertyManager)properties).SilentSetPropertyValue("Height", width);
			// This runs after the swap because it reads Orientation. For example, Width 100 and
			// Height 2 becoming Orientation 1 give Width 2 and Height 100, and then Width is set
			// to LineWidth.
			LineWidthAfterSetValueHandler.SetWidthInSize(properties);
		}
		#region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// The values are boxed objects, so they are compared by value, not by reference.
			if (e.Value is Int32 && !Equals(e.Value, e.OldValue))
			{
				SwapSize(properties);
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// A reset swaps only when the old orientation was 1. A reset from any other value
			// leaves the size as it is.
			if (e.OldValue is Int32 && ((int)e.OldValue) == 1)
			{
				SwapSize(properties);
			}
		}
		#endregion
	}
}
