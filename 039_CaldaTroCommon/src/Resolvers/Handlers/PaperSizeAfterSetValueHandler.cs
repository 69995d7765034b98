/*
 * Keeps the report paper dimensions consistent with the chosen paper size. Any size other than
 * Custom resets RPT_PAPER_WIDTH and RPT_PAPER_HEIGHT to their defaults. Custom writes the current
 * values back so they stay as set. A reset of the paper size is handled as if A4 were chosen.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using static CaldaTro.Common.Properties;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class PaperSizeAfterSetValueHandler : IAfterSetValueHandler
	{
		#region IAfterSetValueHandler Members
		/// <summary>
		/// Reads the effective value, which may come from a default, and sets it explicitly.
		/// </summary>
		private void SetFixedValue(IPropertyBag properties, string propName)
		{
			object value = properties.GetPropertyValue(propName);
			properties.SetPropertyValue(propName, value);
		}

		private void OnAutoresizeValueChanged(IPropertyBag properties, RPT_LAYOUT.PaperSize_Enum newValue)
		{
			if (newValue != RPT_LAYOUT.PaperSize_Enum.Custom)
			{
				properties.ResetProperty("RPT_PAPER_WIDTH");
				properties.ResetProperty("RPT_PAPER_HEIGHT");
			}
			else
			{
				SetFixedValue(properties, "RPT_PAPER_WIDTH");
				SetFixedValue(properties, "RPT_PAPER_HEIGHT");
			}
		}

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// The direct cast requires the new value to be a PaperSize_Enum.
			RPT_LAYOUT.PaperSize_Enum newValue = (RPT_LAYOUT.PaperSize_Enum)e.Value;
			OnAutoresizeValueChanged(properties, newValue);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			OnAutoresizeValueChanged(properties, RPT_LAYOUT.PaperSize_Enum.A4);
		}
		#endregion
	}
}
