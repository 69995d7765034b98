/*
 * Validates a master page reference. It accepts an empty or "none" value and a web panel reference
 * without an object key. Otherwise it accepts only a referenced web panel whose "WEB_COMP"
 * property equals "Master", looked up in the design model when the reference settings ask for it.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class MasterPageValidResolver : IValidResolver
	{
		private readonly string[] m_Dependencies = new string[0];
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// No selection, or the explicit none reference, is always acceptable.
			if (value == null || object.Equals(value, WebPanelConverter.NoneRef))
			{
				return true;
			}

			KBModel model = ResolverHelper.GetModel(propertyBag);
			if (model == null)
			{
				return false;
			}
			// The idMASTER_PAGE reference settings decide whether the object is looked up in the
			// design model instead of the current one.
			KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(propertyBag, "idMASTER_PAGE");
			if (settings != null && settings.UseDesignModel)
			{
				model = model.GetDesignModel();
			}

			if (value is WebPanelReference)
			{
				WebPanelReference wp = (WebPanelReference)value;
				if (wp.ObjKey == null)
				{
					return true;
				}

				string webComp;
				// Only a web panel marked "Master" qualifies; any other type of value falls
				// through to false.
				model.Objects.GetPropertyValue(wp.ObjKey, "WEB_COMP", out webComp);
				if (webComp == "Master")
				{
					return true;
				}
			}

			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}

		#endregion
	}
}
