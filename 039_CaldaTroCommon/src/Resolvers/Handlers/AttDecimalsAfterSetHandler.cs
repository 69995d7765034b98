/*
 * Mirrors the handled property into AttAvgLen: a set copies the new value silently, and a reset
 * silently resets AttAvgLen. AttAvgLengthAfterSetHandler mirrors the other way into Decimals.
 */
using Jalnora.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class AttDecimalsAfterSetHandler : IAfterSetValueHandler
	{
		#region IAfterHandler Members
		private bool suspendSetValue = false;
		private bool suspendResetValue = false;

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// The flag stops this handler from running again while its own copy is in progress.
			if (!suspendSetValue)
			{
				suspendSetValue = true;
				((PropertyManager)properties).SilentSetPropertyValue("AttAvgLen", e.Value);
				suspendSetValue = false;
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (!suspendResetValue)
			{
				suspendResetValue = true;
				((PropertyManager)properties).SilentResetProperty("AttAvgLen");
				suspendResetValue = false;
			}
		}

		#endregion
	}
}
