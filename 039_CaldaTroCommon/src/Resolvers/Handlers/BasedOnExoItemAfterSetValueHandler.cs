/*
 * After a non-null value is set, resets the five ExoItem type properties so each falls back to its
 * default. Nothing happens on reset, or when the bag is not a PropertyManager.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class BasedOnExoItemAfterSetValueHandler : IAfterSetValueHandler
	{
		#region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
				return;

			// A null value leaves the ExoItem properties as they are.
			if (e.Value != null)
			{
				manager.ResetProperty("ExoItemType");
				manager.ResetProperty("ExoItemLength");
				manager.ResetProperty("ExoItemDecimals");
				manager.ResetProperty("ExoItemSigned");
				manager.ResetProperty("ExoItemIsCollection");
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
		#endregion
	}
}
