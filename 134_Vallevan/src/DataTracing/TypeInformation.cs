/*
 * Looks up custom attributes of a given type on reflection targets, including inherited ones, and
 * returns either all matches or only the first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;

namespace DataTracing
{
	
	public class TypeInformation
	{
        public static IEnumerable<AttributeType> GetAttributes<AttributeType>(ICustomAttributeProvider obj) where AttributeType: Attribute
		{
            object[] attribs = obj.GetCustomAttributes(typeof(AttributeType), true);
            foreach (AttributeType item in attribs)
                yield return item;
		}

        /// <summary>
        /// Uses the runtime type of the instance, and null gives null. An Assembly or Type argument
        /// binds to the provider overload instead, because that overload is the better match.
        /// </summary>
        public static AttributeType GetAttribute<AttributeType>(object obj) where AttributeType: Attribute
		{
			if (obj == null)
				return null;
			return GetAttribute<AttributeType>(obj.GetType());
		}

        /// <summary>
        /// Returns the first match in the order reflection gives them, or null when there is none.
        /// </summary>
        public static AttributeType GetAttribute<AttributeType>(ICustomAttributeProvider obj) where AttributeType: Attribute
		{
            IEnumerable<AttributeType> attributes = GetAttributes<AttributeType>(obj);
            foreach (AttributeType item in attributes)
                return item;
			return null;
		}

        public static IEnumerable<AttributeType> GetAttributes<AttributeType>(MethodInfo type) where AttributeType : Attribute
		{
            object[] attribs = type.GetCustomAttributes(typeof(AttributeType), true);
			foreach (AttributeType item in attribs)
				yield return item;
		}

        public static AttributeType GetAttribute<AttributeType>(MethodInfo type) where AttributeType : Attribute
		{
            IEnumerable<AttributeType> attributes = GetAttributes<AttributeType>(type);
            foreach (AttributeType item in attributes)
                return item;
			return null;
		}
	}
}
