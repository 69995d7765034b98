/*
 * Mirrors the handled property into Length: a set copies the new value silently, and a reset
 * silently resets Length. AttLengthAfterSetHandler mirrors the other way into AttMaxLen.
 */
using Jalnora.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class AttMaxLengthAfterSetHandler : IAfterSetValueHandler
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
				((PropertyManager)properties).SilentSetPropertyValue("Length", e.Value);
				suspendSetValue = false;
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (!suspendResetValue)
			{
				suspendResetValue = true;
				((PropertyManager)properties).SilentResetProperty("Length");
				suspendResetValue = false;
			}
		}

		#endregion
	}
}
