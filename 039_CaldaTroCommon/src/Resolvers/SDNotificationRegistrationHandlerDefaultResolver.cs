/*
 * A default resolver and a validator for the notification registration handler reference, both
 * driven by EnableNotifications.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Converters;

namespace CaldaTro.Common.Resolvers
{
	public class SDNotificationRegistrationHandlerDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// The default is the None reference. It stays None when notifications are off or the
			// design model has no NotificationsRegistrationHandler procedure, and the method
			// always returns true.
			value = KBObjectReference.None;

			if (properties.GetPropertyValue<bool>("EnableNotifications"))
			{
				// With notifications on, the bag must be a PropertyManager or this cast throws.
				KBModel model = ConverterHelper.GetModelFromObject(((PropertyManager)properties).Owner);
				model = model.GetDesignModel();

				Jalnora.Udm.Framework.EntityKey registerNotifHandlerProcedureKey = model.Objects.GetKey(ObjClass.Procedure, new QualifiedName("NotificationsRegistrationHandler"));

				if (registerNotifHandlerProcedureKey != null)
				{
					value = new KBObjectReference(registerNotifHandlerProcedureKey);
				}
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return new string[] { "EnableNotifications" };
		}
	}

	public class SDNotificationRegistrationHandlerValidResolver : IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			KBObjectReference objRef = value as KBObjectReference;

			// A value that is not a reference is invalid. With notifications on, the None
			// reference is invalid too.
			return objRef != null && (!propertyBag.GetPropertyValue<bool>("EnableNotifications") || !KBObjectReference.IsNone(objRef));
		}

		public string[] GetDependencies()
		{
			return new string[] { "EnableNotifications" };
		}
	}
}
