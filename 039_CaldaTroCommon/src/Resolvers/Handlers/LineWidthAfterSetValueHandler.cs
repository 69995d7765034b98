/*
 * Keeps a line part's thickness in its size. LineWidth is copied into Height or Width depending on
 * Orientation. This runs on every reset, and on a set only when the new value is an int.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class LineWidthAfterSetValueHandler : IAfterSetValueHandler
	{
		#region IAfterSetValueHandler Members

		internal static void SetWidthInSize(IPropertyBag properties)
		{
			int orientation = properties.GetPropertyValue<int>("Orientation");
			// Orientation 0 puts the thickness into Height. Any other value puts it into Width.
			// For example, Orientation 1 with LineWidth 3 sets Width to 3.
			string targetWidthProp = orientation == 0 ? "Height" : "Width";
			int lineWidth = properties.GetPropertyValue<int>("LineWidth");
			properties.SetPropertyValue(targetWidthProp, lineWidth);
		}

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (e.Value is Int32 && e.Value != e.OldValue)
			{
				SetWidthInSize(properties);
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			SetWidthInSize(properties);
		}
		#endregion
	}
}
