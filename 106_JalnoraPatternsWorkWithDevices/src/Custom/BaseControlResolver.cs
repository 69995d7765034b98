using System;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class BaseControlResolver : IDefaultResolver, IAfterSetValueHandler
	{
		/// <summary>
		/// ThreadStatic means each thread keeps its own flag; the initializer runs only once, so on
		/// any thread but the first the flag starts false until it is set. s_InheritanceSet records
		/// whether the flag was set on the current thread; until then inheritance is enabled.
		/// </summary>
		[ThreadStatic]
		private static bool s_InheritanceEnabled = true;
		[ThreadStatic]
		private static bool s_InheritanceSet;
		private string m_PropertyName;
		private bool suspendAfterSet;

		public BaseControlResolver(string propName)
		{
			m_PropertyName = propName;
		}

		public static bool InheritanceEnabled
		{
			get { return !s_InheritanceSet || s_InheritanceEnabled; }
			set { s_InheritanceEnabled = value; s_InheritanceSet = true; }
		}

		// default value of a layout specific property inherits its value from the base (common) control
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager pm = properties as PropertyManager;
			if (pm != null && pm.Owner is PatternInstanceElementAttributes && InheritanceEnabled)
			{
				// get the base control properties
				IPropertyBag baseProp = LayoutReferenceHelper.GetBaseControlProperties(properties);
				if (baseProp != null)
				{
					value = baseProp.GetPropertyValue(m_PropertyName);

					// make sure the value is allowed for the current control
					PropertyManager.PropertySpecDescriptor psd = pm.GetPropertyDescriptor(m_PropertyName);
					if (psd == null || psd.IsValidValue(value))
						return true;
				}
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// Invalidating the base control cache can trigger further set notifications; the flag
		/// stops that recursion, and finally clears it even when invalidation throws.
		/// </summary>
		public virtual void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (suspendAfterSet)
				return;

			try
			{
				suspendAfterSet = true;
				LayoutReferenceHelper.InvalidateCache_BaseControlProperties(properties);
			}
			finally
			{
				suspendAfterSet = false;
			}
		}

		public virtual void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			this.OnAfterSetValueHandler(properties, e);
		}
	}

	public class HorizontalAlignResolvers : BaseControlResolver
	{
		public HorizontalAlignResolvers()
			: base("hAlign")
		{
		}
	}

	public class VerticalAlignResolvers : BaseControlResolver
	{
		public VerticalAlignResolvers()
			: base("vAlign")
		{
		}
	}
}
