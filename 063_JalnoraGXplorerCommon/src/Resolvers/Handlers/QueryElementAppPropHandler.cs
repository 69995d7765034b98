/*
 * Rebuilds the combined QueryElementFormatStyle string whenever one of the query element's
 * appearance properties is set or reset. The fore, back and border colors, the font, the border
 * width and the border style are passed to QueryElementFormat.CreateStringStyle, and its result is
 * written back as the style. On reset, the property being reset is not read from the bag and takes
 * a fixed fallback instead, while the other five are read as usual.
 */
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Resources;

namespace Jalnora.GXplorer.Common.Resolvers.Handlers
{
    class QueryElementAppPropHandler : IAfterSetValueHandler
    {
        #region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// On set, all six inputs are read from the bag regardless of which property triggered
			// the handler.
			Color queryelemetnFormatForeColor = (Color)properties.GetPropertyValue("QueryElementForeColor");
			Color queryelemetnFormatBackColor = (Color)properties.GetPropertyValue("QueryElementBackColor");
			Color queryelemetnFormatBorderColor = (Color)properties.GetPropertyValue("QueryElementBorderColor");
			Font queryelemetnFormatFont = (Font)properties.GetPropertyValue("QueryElementFont");
			string queryelemetnFormatBorderWidth = properties.GetPropertyValue<string>("QueryElementBorderWidth");
			string queryelemetnFormatBorderStyle = properties.GetPropertyValue<string>("QueryElementBorderStyle");
			// The style is derived entirely from these six values and overwrites whatever
			// QueryElementFormatStyle held before.
			string newFormatStyle = Jalnora.GXplorer.Common.Parts.QueryElementFormat.CreateStringStyle(queryelemetnFormatForeColor,
				queryelemetnFormatBackColor, queryelemetnFormatFont, queryelemetnFormatBorderColor,
				queryelemetnFormatBorderWidth, queryelemetnFormatBorderStyle);
			properties.SetPropertyValue("QueryElementFormatStyle", newFormatStyle);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// These fallbacks are used only for the property being reset: empty colors, no font,
			// border width 1 and border style none. Each switch case leaves its own property at
			// these values and reads the other five.
			Color queryelemetnFormatForeColor = Color.Empty;
			Color queryelemetnFormatBackColor = Color.Empty;
			Color queryelemetnFormatBorderColor = Color.Empty;
			Font queryelemetnFormatFont = null;
			string queryelemetnFormatBorderWidth = "1";
			string queryelemetnFormatBorderStyle = "none";
			// E.g. resetting QueryElementBorderWidth reads the colors, font and border style from
			// the bag but passes width 1, while resetting QueryElementFont passes a null font.
			switch (e.Name)
			{
				// Resetting the back color keeps it as Color.Empty, while the fore color, border
				// color, font, width and style come from the bag.
				case ("QueryElementBackColor"):
					queryelemetnFormatForeColor = (Color)properties.GetPropertyValue("QueryElementForeColor");
					queryelemetnFormatBorderColor = (Color)properties.GetPropertyValue("QueryElementBorderColor");
					queryelemetnFormatFont = (Font)properties.GetPropertyValue("QueryElementFont");
					queryelemetnFormatBorderWidth = properties.GetPropertyValue<string>("QueryElementBorderWidth");
					queryelemetnFormatBorderStyle = properties.GetPropertyValue<string>("QueryElementBorderStyle");
					break;
				case ("QueryElementForeColor"):
					queryelemetnFormatBackColor = (Color)properties.GetPropertyValue("QueryElementBackColor");
					queryelemetnFormatBorderColor = (Color)properties.GetPropertyValue("QueryElementBorderColor");
					queryelemetnFormatFont = (Font)properties.GetPropertyValue("QueryElementFont");
					queryelemetnFormatBorderWidth = properties.GetPropertyValue<string>("QueryElementBorderWidth");
					queryelemetnFormatBorderStyle = properties.GetPropertyValue<string>("QueryElementBorderStyle");
					break;
				case ("QueryElementFont"):
					queryelemetnFormatForeColor = (Color)properties.GetPropertyValue("QueryElementForeColor");
					queryelemetnFormatBackColor = (Color)properties.GetPropertyValue("QueryElementBackColor");
					queryelemetnFormatBorderColor = (Color)properties.GetPropertyValue("QueryElementBorderColor");
					queryelemetnFormatBorderWidth = properties.GetPropertyValue<string>("QueryElementBorderWidth");
					queryelemetnFormatBorderStyle = properties.GetPropertyValue<string>("QueryElementBorderStyle");
					break;
				case ("QueryElementBorderColor"):
					queryelemetnFormatForeColor = (Color)properties.GetPropertyValue("QueryElementForeColor");
					queryelemetnFormatBackColor = (Color)properties.GetPropertyValue("QueryElementBackColor");
					queryelemetnFormatFont = (Font)properties.GetPropertyValue("QueryElementFont");
					queryelemetnFormatBorderWidth = properties.GetPropertyValue<string>("QueryElementBorderWidth");
					queryelemetnFormatBorderStyle = properties.GetPropertyValue<string>("QueryElementBorderStyle");
					break;
				case ("QueryElementBorderWidth"):
					queryelemetnFormatForeColor = (Color)properties.GetPropertyValue("QueryElementForeColor");
					queryelemetnFormatBackColor = (Color)properties.GetPropertyValue("QueryElementBackColor");
					queryelemetnFormatBorderColor = (Color)properties.GetPropertyValue("QueryElementBorderColor");
					queryelemetnFormatFont = (Font)properties.GetPropertyValue("QueryElementFont");
					queryelemetnFormatBorderStyle = properties.GetPropertyValue<string>("QueryElementBorderStyle");
					break;
				case ("QueryElementBorderStyle"):
					queryelemetnFormatForeColor = (Color)properties.GetPropertyValue("QueryElementForeColor");
					queryelemetnFormatBackColor = (Color)properties.GetPropertyValue("QueryElementBackColor");
					queryelemetnFormatBorderColor = (Color)properties.GetPropertyValue("QueryElementBorderColor");
					queryelemetnFormatFont = (Font)properties.GetPropertyValue("QueryElementFont");
					queryelemetnFormatBorderWidth = properties.GetPropertyValue<string>("QueryElementBorderWidth");
					break;
				// Any other property name reads all six values from the bag, matching the set
				// handler.
				default:
					queryelemetnFormatForeColor = (Color)properties.GetPropertyValue("QueryElementForeColor");
					queryelemetnFormatBackColor = (Color)properties.GetPropertyValue("QueryElementBackColor");
					queryelemetnFormatBorderColor = (Color)properties.GetPropertyValue("QueryElementBorderColor");
					queryelemetnFormatFont = (Font)properties.GetPropertyValue("QueryElementFont");
					queryelemetnFormatBorderWidth = properties.GetPropertyValue<string>("QueryElementBorderWidth");
					queryelemetnFormatBorderStyle = properties.GetPropertyValue<string>("QueryElementBorderStyle");
					break;
			}
			// This is the same composition as in the set handler, so a reset style differs only in
			// the fallback used for the reset property.
			string newFormatStyle = Jalnora.GXplorer.Common.Parts.QueryElementFormat.CreateStringStyle(queryelemetnFormatForeColor,
				queryelemetnFormatBackColor, queryelemetnFormatFont, queryelemetnFormatBorderColor,
				queryelemetnFormatBorderWidth, queryelemetnFormatBorderStyle);
			properties.SetPropertyValue("QueryElementFormatStyle", newFormatStyle);
		}

        #endregion
    }
}
