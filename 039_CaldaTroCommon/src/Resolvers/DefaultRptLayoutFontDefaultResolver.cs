/*
 * For a model that differs from its design model, returns the design model's font named by
 * FontPropertyName. With no model, or a model that is its own design model, it returns
 * ReportLayout.GraphicModeFont. Success is always reported.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Common.Resolvers
{
	public abstract class DefaultRptLayoutFontDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		protected abstract string FontPropertyName { get; }

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			KBModel generalModel;
			// Short-circuit evaluation assigns generalModel only when model is non-null, so it is
			// always set before it is read below.
			if (model == null || object.ReferenceEquals(model, generalModel = model.GetDesignModel()))
			{
				value = ReportLayout.GraphicModeFont;
				return true;
			}
			value = generalModel.GetPropertyValue<Font>(FontPropertyName);
			return true;
		}
		
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
