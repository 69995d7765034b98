/*
 * Validates an XML type choice: only the value "CData" is checked. It is allowed when the
 * attribute type is a character type, or when an attribute reference type is based on an object
 * whose own type is one.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class XmlTypeValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
		    string newValue = value as string;
		    if (newValue != "CData")
		    {
		        // A non-string value also lands here, since the cast yields null and null differs
		        // from "CData".
		        return true; // Only checks the CData value.
		    }

		    eDBType type = propertyBag.GetPropertyValue<eDBType>("AttType");
		    if(IsString(type))
            {
                return true;
            }

		    KBModel model = PropertyContextHelper.GetModel(propertyBag);
		    // For an attribute reference the decision moves to the "idBasedOn" object's "AttType".
		    if(type == eDBType.GX_ATT_REF)
		    {
                KBObject basedOn = propertyBag.GetPropertyValue<KBObject>("idBasedOn");
                type = basedOn.GetPropertyValue<eDBType>("AttType");
		        return IsString(type);
		    }
            return false;
		}

	    /// <summary>
	    /// VARCHAR, LONGVARCHAR and CHARACTER count as string types here.
	    /// </summary>
	    private bool IsString(eDBType type)
	    {
	    	return type == eDBType.VARCHAR || type == eDBType.LONGVARCHAR || type == eDBType.CHARACTER;
	    }

	    #endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
