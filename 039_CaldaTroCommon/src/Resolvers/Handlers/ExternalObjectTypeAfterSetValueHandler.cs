/*
 * Pushes an external object's ExoType into the ExoTypeRef property of every item in its structure,
 * on both set and reset. Items are written through SilentSetPropertyValue rather than
 * SetPropertyValue. It does nothing if the bag is not a PropertyManager or its owner is not an
 * ExternalObject.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ExternalObject;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class ExternalObjectTypeAfterSetValueHandler : IAfterSetValueHandler
	{
		private static void OnValueChanged(IPropertyBag properties, object exoTypeValue)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
				return;

			ExternalObject exo = manager.Owner as ExternalObject;
			if (exo == null)
				return;

			// A null value, as a reset can bring, is replaced by the object's current ExoType, so
			// the items still receive the effective type.
			if (exoTypeValue == null)
				exoTypeValue = exo.GetPropertyValue("ExoType");

			foreach (ExternalObjectItem exoItem in exo.EXOStructure.Items)
			{
				exoItem.SilentSetPropertyValue("ExoTypeRef", exoTypeValue);
			}
		}

		#region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			OnValueChanged(properties, e.Value);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			OnValueChanged(properties, e.Value);
		}
		#endregion
	}
}
