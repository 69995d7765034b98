/*
 * Builds a default caption from the Event property. GetDefaultCaption turns the event value into
 * text. GetDefaultValue wraps that text in a TextExpressionType when the bag is a PropertyManager
 * with a PropertiesObject, and returns the bare string otherwise. An empty or missing event gives
 * no default.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class CaptionExpressionDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string caption = GetDefaultCaption(properties, "Event");
			if (!String.IsNullOrEmpty(caption))
			{
                if ((properties is PropertyManager) && ((PropertyManager)properties).PropertiesObject != null)
                {
                    value = new TextExpressionType(((PropertyManager)properties).PropertiesObject, caption);
                }
                else
                {
                    value = caption;
                }
				return true;
			}
			value = null;
			return false;
		}

		/// <summary>
		/// The result depends on the event text. If it is wrapped in matching quote characters, the
		/// quotes are stripped and the inner text goes through Strings.Format.GetDescription. Text
		/// starting with '&lt;' is returned unchanged. Anything else is prefixed with "GX_Btn", so
		/// "Enter" gives "GX_BtnEnter".
		/// </summary>
		public static string GetDefaultCaption(IPropertyBag properties, string onClickEventPropertyName)
		{
			string eventName = null;
			object eventValue = properties.GetPropertyValue(onClickEventPropertyName);
			if (eventValue != null)
				eventName = eventValue.ToString();
			if (!String.IsNullOrEmpty(eventName))
			{
                // Both the first and the last character must be the same quote character, so a
                // single quote character on one side only falls to the later cases.
                if (GxEventReferenceConverter.IsQuote(eventName[0]) && eventName[0] == eventName[eventName.Length - 1])
                {
                    eventName = eventName.Substring(1, eventName.Length - 2);
					return Jalnora.Common.Helpers.Strings.Format.GetDescription(eventName);
                }
                if (eventName[0] == '<')
                {
                    return eventName;
                }      
					
                return string.Concat("GX_Btn", eventName);
                
			}

			// A null or empty event name gives null, and the caller then reports no default.
			return null;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
