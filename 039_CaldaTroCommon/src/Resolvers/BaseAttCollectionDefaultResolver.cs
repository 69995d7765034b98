/*
 * Reports whether the bound attribute or variable is a collection, reading AttID first and falling
 * back to ColAttId.
 */
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class BaseAttCollectionDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object attrRef = properties.GetPropertyValue("AttID");
            if (attrRef == null)
                attrRef = properties.GetPropertyValue("ColAttId");

			// Any other reference type, or a reference without a typed object, yields false. True
			// is returned on every path, so this resolver always supplies a default.
			if ( attrRef != null && attrRef is AttributeVariableReference && ((AttributeVariableReference)attrRef).TypedObject != null)
			{
				value = ((AttributeVariableReference)attrRef).TypedObject.IsCollection;
			}
			else
			{
				value = false;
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
