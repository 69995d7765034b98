/*
 * Reads the font named by FontPropertyName from the model of the ReportLayout that owns the
 * property bag. Bags not backed by a ReportLayout, and layouts whose part has no model, give no
 * default.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Common.Resolvers
{
	public abstract class RptLayoutFontDefaultResolver : IDefaultResolver
	{
		protected abstract string FontPropertyName { get; }

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (properties is PropertyManager)
			{
				ReportLayout layout = (properties as PropertyManager).PropertiesObject as ReportLayout;
				if (layout != null)
				{
					// The font comes from the layout part's own model, not from its design model.
					KBModel model = layout.LayoutPart.Model;
					if (model == null)
					{
						value = null;
						return false;
					}
					value = model.GetPropertyValue<Font>(FontPropertyName);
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
	}
}
