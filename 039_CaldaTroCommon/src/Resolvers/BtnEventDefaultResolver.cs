/*
 * Derives a button's default Event from its Caption. It turns the caption text into an event
 * reference and keeps it only if the Event property's converter lists a matching standard value.
 * GetEventFromCaption is public and static, so other resolvers can reuse it with their own
 * property names.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using System;
using System.ComponentModel;

namespace CaldaTro.Common.Resolvers
{
	public class BtnEventDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			return GetEventFromCaption(properties, "Caption", "Event", out value);
		}
		#endregion
		/// <summary>
		/// One static flag shared by every call. While it is set, nested calls return false at
		/// once.
		/// </summary>
		private static bool suspendResolver = false;
		public static bool GetEventFromCaption(IPropertyBag properties, string captionPropertyName, string onClickEventPropertyName, out object value)
		{
			// A caption still at its default gives no event. Otherwise reading the caption could
			// resolve it through its own default, which is derived from Event.
			if (properties.IsPropertyDefault(captionPropertyName) || suspendResolver)
			{
				value = null;
				return false;
			}
            // The flag is set only while the caption is read. Resolving Caption can read Event
            // again and re-enter this method, and the flag makes that nested call give up instead
            // of recursing.
            suspendResolver = true;
            object caption = properties.GetPropertyValue(captionPropertyName);
            suspendResolver = false;
			PropertyManager manager = properties as PropertyManager;
			if ((manager != null) && (caption != null))
			{
				value = new GxEventReferenceConverter().ConvertFromString(caption.ToString());
				PropertyDescriptor property = manager.GetPropertyDescriptor(onClickEventPropertyName);
				ITypeDescriptorContext context = new TypeDescriptorContext(property, manager.Owner);
				// The match ignores case. If no standard value matches the converted caption, the
				// method falls through and reports no default.
				foreach (object item in property.Converter.GetStandardValues(context))
				{
					if (item.ToString().ToLower() == value.ToString().ToLower())
					{
						return true;
					}
				}
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return new string[] { "Caption" };
		}
	}
}
