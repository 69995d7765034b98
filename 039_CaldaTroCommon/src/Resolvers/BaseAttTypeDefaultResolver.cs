/*
 * Gives the default data type code of a control's attribute. It reads the type from the AttID
 * reference, or from ColAttId when AttID is null. When neither yields a typed attribute reference,
 * it falls back to CHARACTER.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class BaseAttTypeDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object attId = properties.GetPropertyValue("AttID");
			if (attId == null)
				attId = properties.GetPropertyValue("ColAttId");
			// The result is stored as the enum's int value, not the eDBType itself. The method
			// returns true on both branches, so a default is always supplied.
			if (attId != null && (attId is AttributeVariableReference) && (((AttributeVariableReference)attId).TypedObject != null))
			{
				value = (int)((AttributeVariableReference)attId).TypedObject.Type;
			}
			else
			{
				value = (int)eDBType.CHARACTER;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
