/*
 * Builds a default control name for an attribute or variable reference. For structured types the
 * name is "ctl" followed by the last segment of a field specifier. For other types it is the
 * reference's Name, or the bag's RPT_INTERNAL_NAME when the type's AttNumDim is not "0".
 * GetDefaultValue looks for the reference under AttID and then ColAttId, and passes it to the
 * bag-based GetDefaultFrom. Get wraps that call into a string, or null.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class OBJ_CTRL_NAME_DefaultResolver : IDefaultResolver
	{
		private const string CTRLNAMEPREFIX = "ctl";

		public static string Get(IPropertyBag properties)
		{
			object value;
			if (new OBJ_CTRL_NAME_DefaultResolver().GetDefaultValue(properties, out value) && value != null)
				return value.ToString();
			else
				return null;
		}

		/// <summary>
		/// "Order.Line.Qty" gives "ctlQty", and "Qty" with no dot gives "ctlQty". A null argument
		/// throws, so both callers check for null first.
		/// </summary>
		public static string GetControlNameFromField(string fieldSpecifier)
		{
			int pos = fieldSpecifier.LastIndexOf('.');
			if (pos != -1)
				fieldSpecifier = fieldSpecifier.Substring(pos + 1);

			return CTRLNAMEPREFIX + fieldSpecifier;
		}

        /// <summary>
        /// Unlike the bag overload, this one takes the specifier directly and never checks
        /// AttNumDim. For a structured type with a null specifier it returns null.
        /// </summary>
        public static string GetDefaultFrom(AttributeVariableReference attVarRef, string fieldSpecifier)
        {
            if (attVarRef != null && attVarRef.TypedObject != null)
            {
                if (StructureHelper.IsStructuredType(attVarRef.TypedObject.Type))
                {
                    if (fieldSpecifier != null)
                        return GetControlNameFromField(fieldSpecifier);
                }
                else
                    return attVarRef.Name;
            }

            return null;
        }

        public static bool GetDefaultFrom(IPropertyBag properties, AttributeVariableReference attVarRef, out object value)
		{
			value = null;

			if (attVarRef != null && attVarRef.TypedObject != null)
			{
				if (StructureHelper.IsStructuredType(attVarRef.TypedObject.Type))
				{
					PropertiesObject propertiesObject = PropertiesObject.GetFrom(properties);

					if (propertiesObject != null)
					{
						string fieldSpecifier = propertiesObject.GetPropertyValueString("FieldSpecifier");

						if (fieldSpecifier != null)
						{
							value = GetControlNameFromField(fieldSpecifier);
							return true;
						}
					}
				}
				else
				{
					PropertiesObject dimProp = PropertiesObject.GetFrom(attVarRef.TypedObject);
					if (dimProp != null)
					{
						string DimVal = dimProp.GetPropertyValue<string>("AttNumDim");
						// A missing AttNumDim comes back null, which also differs from "0", so
						// RPT_INTERNAL_NAME is read in that case too.
						if (DimVal != "0")
						{
							value = properties.GetPropertyValue("RPT_INTERNAL_NAME");
						}
					}
					// This covers both a zero dimension and an absent or null RPT_INTERNAL_NAME.
					if (value == null)
						value = attVarRef.Name;

					// Non-structured types always succeed. Structured types fail when there is no
					// PropertiesObject or no FieldSpecifier.
					return true;
				}
			}

			return false;
		}
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			AttributeVariableReference attVarRef = properties.GetPropertyValue<AttributeVariableReference>("AttID");

			// If not found in the StructDialog Properties, try in the StructFD Properties.
			if (attVarRef == null)
				attVarRef = properties.GetPropertyValue<AttributeVariableReference>("ColAttId");

			return GetDefaultFrom(properties, attVarRef, out value);
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
