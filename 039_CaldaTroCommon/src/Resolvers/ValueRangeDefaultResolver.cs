/*
 * Builds a default value range as one space-separated string. A range held by the parent, found
 * through AttParentResolver, is used unchanged. Otherwise only enumerated types get a default,
 * made from their defined values and formatted by data type: string and Boolean values are quoted,
 * date values are wrapped in '#', and other values are left bare. It declares "DomainKey" as its
 * one dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using System;

namespace CaldaTro.Common.Resolvers
{
	public class ValueRangeDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Lists "DomainKey" as the property this default depends on.
		/// </summary>
		private string[] m_dependencies = new string[]{"DomainKey"};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
            // An inherited "AttValueRange" from the parent is returned as is, even when it is
            // null.
            object parent = AttParentResolver.Instance.GetParent(properties, "AttValueRange");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "AttValueRange");
                return true;
            }

		    bool isEnumeratedType;
		    isEnumeratedType = properties.GetPropertyValue<bool>("IsEnumerated");
		    if (isEnumeratedType)
		    {
		        eDBType eDBType = (eDBType)properties.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE").DataType;
		        EnumValues enumValues = properties.GetPropertyValue<EnumValues>("IDEnumDefinedValues");

		        // One slot per enumerated value, filled in the order they are defined.
		        string[] enumValuesStringArray = new string[enumValues.Values.Count];
		        int index = 0;
		        if (eDBTypeConstants.IsString(eDBType) || eDBType == eDBType.Boolean)
		        {
		            foreach (EnumValue enumValue in enumValues.Values)
		            {
		                //Checks the values that contains "'", because we can not put "'(CARACTER INVERTIDO) ex io"'algo'"
		                if (enumValue.Value != null && enumValue.Value.IndexOf('\'') >= 0)
		                {
		                    // Values containing a single quote get double quotes: O'Brien becomes
		                    // "O'Brien", while A becomes 'A'.
		                    enumValuesStringArray[index++] = string.Format("\"{0}\"", enumValue.Value);
		                }
		                //puts "'" normal
		                else
		                {
		                    enumValuesStringArray[index++] = string.Format("'{0}'", enumValue.Value);
		                }

		            }
		        }
		        else if ((eDBType == eDBType.DATE) || (eDBType == eDBType.DATETIME))
		        {
		            foreach (EnumValue enumValue in enumValues.Values)
		            {
		                // Slashes turn into dots inside '#' delimiters, so x/y/z becomes #x.y.z#.
		                enumValuesStringArray[index++] = "#" + enumValue.Value.Replace("/", ".") + "#";
		            }
		        }
		        else
		        {
		            foreach (EnumValue enumValue in enumValues.Values)
		            {
		                enumValuesStringArray[index++] = enumValue.Value;
		            }
		        }


		        // Example: numeric values 1, 2 and 3 give "1 2 3".
		        value = string.Join(" ", enumValuesStringArray); //concad enumerated values.
		        return true;
		    }
		    // Non-enumerated types without a parent range get no default.
		    value = null;		
		    return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
