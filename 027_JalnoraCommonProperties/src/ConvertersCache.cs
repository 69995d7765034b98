/*
 * Hands out TypeConverter instances for property descriptors and keeps them in two process-wide
 * dictionaries guarded by locks. One dictionary is keyed by converter type name plus property
 * type, the other by property type alone. A converter named in a TypeConverterAttribute is
 * resolved, built and stored first. Only when none is named or it cannot be built does the code
 * fall back to the platform's default converter for the property type. Either kind is wrapped in
 * CachingTypeConverter when it qualifies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Linq;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;

namespace Jalnora.Common.Properties
{
    internal class ConvertersCache
    {
        /// <summary>
        /// Static, so every instance shares the same entries. All access goes through a lock on the
        /// dictionary itself.
        /// </summary>
        static readonly Dictionary<Type, TypeConverter> m_ConvertersByType = new Dictionary<Type, TypeConverter>();
        static readonly Dictionary<string, TypeConverter> m_ConvertersByName = new Dictionary<string, TypeConverter>();

        internal TypeConverter GetConverter(PropertyDescriptor prop)
        {
            TypeConverter propValueConverter = null;
            string typeConverterTypeName;
            PropertyManager.PropertySpecDescriptor propertyDescriptor = prop as PropertyManager.PropertySpecDescriptor;
            if (propertyDescriptor != null)
            {
                // PropertySpecDescriptor exposes its own BaseAttributes, and the first
                // TypeConverterAttribute there supplies the name.
                typeConverterTypeName = propertyDescriptor.BaseAttributes.OfType<TypeConverterAttribute>().Select(att => att.ConverterTypeName).FirstOrDefault();
            }
            else
            {
                typeConverterTypeName = ((TypeConverterAttribute)prop.Attributes[typeof(TypeConverterAttribute)]).ConverterTypeName;
            }

            if (!string.IsNullOrEmpty(typeConverterTypeName))
            {
                lock (m_ConvertersByName)
                {
                    if (m_ConvertersByName.TryGetValue(typeConverterTypeName + "-" + prop.PropertyType, out propValueConverter))
                        return propValueConverter;
                }

                // Lookup and creation happen outside the lock, so two threads may build a
                // converter at the same time. The last write to the dictionary wins.
                Type t = GetTypeFromName(prop, typeConverterTypeName);
                if (t != null && typeof(TypeConverter).IsAssignableFrom(t))
                {
                    propValueConverter = CreateConverter((TypeConverter)CreateInstance(t, prop.PropertyType));
                    lock (m_ConvertersByName)
                    {
                        m_ConvertersByName[typeConverterTypeName + "-" + prop.PropertyType.FullName] = propValueConverter;
                    }
                }
            }

            if (propValueConverter == null)
            {
                lock (m_ConvertersByType)
                {
                    if (m_ConvertersByType.TryGetValue(prop.PropertyType, out propValueConverter))
                        return propValueConverter;
                }

                propValueConverter = CreateConverter(TypeDescriptor.GetConverter(prop.PropertyType));
                lock (m_ConvertersByType)
                {
                    m_ConvertersByType[prop.PropertyType] = propValueConverter;
                }
            }
            return propValueConverter;
        }

        protected Type GetTypeFromName(PropertyDescriptor descriptor, string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;

            // Type.GetType resolves assembly-qualified names. Otherwise the assembly part after
            // the first comma is stripped, and the name is looked up in the assembly that defines
            // the component type.
            Type t = Type.GetType(typeName);
            if (t != null || descriptor.ComponentType == null)
                return t;

            int index = typeName.IndexOf(',');
            if (index != -1)
                typeName = typeName.Substring(0, index);
            return descriptor.ComponentType.Assembly.GetType(typeName);
        }

        /// <summary>
        /// Prefers a constructor taking a Type and passes the property type to it; otherwise the
        /// parameterless constructor is used.
        /// </summary>
        protected object CreateInstance(Type type, Type propertyType)
        {
            Type[] types = new Type[] { typeof(Type) };
            if (type.GetConstructor(types) == null)
                return TypeDescriptor.CreateInstance(null, type, null, null);
            return TypeDescriptor.CreateInstance(null, type, types, new object[] { propertyType });
        }

        /// <summary>
        /// Wraps the converter in CachingTypeConverter when its class carries
        /// CacheTypeConverterResultAttribute, or when its assembly's company attribute equals the
        /// shown name. Any other converter is returned unchanged.
        /// </summary>
        static TypeConverter CreateConverter(TypeConverter baseConverter)
        {
            if (baseConverter.GetType().GetCustomAttributes(typeof(CacheTypeConverterResultAttribute), true).Length > 0)
            {
                return new CachingTypeConverter(baseConverter);
            }

            System.Reflection.AssemblyCompanyAttribute att = TypeInformation.GetAttribute<System.Reflection.AssemblyCompanyAttribute>(baseConverter.GetType().Assembly);
            if (att != null && att.Company == "Jalnora")
            {
                return new CachingTypeConverter(baseConverter);
            }

            return baseConverter;

        }
    }
}
