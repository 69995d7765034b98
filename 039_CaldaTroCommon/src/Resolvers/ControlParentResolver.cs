/*
 * Finds the parent for a control's property bag. It first looks for an SDT item object, then for
 * the typed object of an attribute reference under AttID or ColAttId. Failing those, it returns
 * the typed object stored under CONTROL_BASED_ON_TYPE.
 */
using Jalnora.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class ControlParentResolver : IParentResolver
	{
		public const string BASED_ON_TYPE = "CONTROL_BASED_ON_TYPE";

		private static ControlParentResolver m_instance = new ControlParentResolver();
		public static ControlParentResolver Instance
		{
			get { return m_instance; }
		}

		private bool m_LookingForItem;

		#region IParentResolver Members

		public object GetParent(IPropertyBag properties, string propNameFor)
		{
			// If reading PROP_SDT_ITEM_OBJECT leads back into this method, the flag makes the
			// nested call skip this step instead of looping. The flag lives on the shared
			// instance.
			if (!m_LookingForItem)
			{
				m_LookingForItem = true;
				object item = properties.GetPropertyValue("PROP_SDT_ITEM_OBJECT");
				m_LookingForItem = false;
				if (item != null)
					return item;
			}

			AttributeVariableReference varBasedOn = null;

			// A property is never resolved from itself: a request for AttID skips AttID, and a
			// request for ColAttId skips ColAttId.
			if (propNameFor != "AttID")
				varBasedOn = properties.GetPropertyValue("AttID") as AttributeVariableReference;

			if (varBasedOn == null && propNameFor != "ColAttId")
				varBasedOn = properties.GetPropertyValue("ColAttId") as AttributeVariableReference;

			if (varBasedOn == null)
				return properties.GetPropertyValue<ITypedObject>(BASED_ON_TYPE);
			else
				if (varBasedOn == null)
					return null;
				else
					return varBasedOn.TypedObject;
		}

		#endregion
	}
}
