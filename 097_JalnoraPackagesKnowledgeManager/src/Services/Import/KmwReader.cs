/*
 * Uses reflection to collect an object's Kmw-annotated properties for KmwWriter and to work out
 * the options each value is written with. Properties marked as collections are listed separately.
 * Other annotated properties are split by element type into attribute and element groups, with
 * their values read at once. Options are composed from the property's or container's attribute
 * together with the value's type attribute, and property arrays are cached per type in a static
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Kmw;
using System.Xml;

namespace Jalnora.Packages.KnowledgeManager.Services.Import
{

    public class KmwReader
    {
        #region Internal Static Methods

        internal static void ReadKmwTypeInformation(object obj, List<KmwElementInfo> attributes, List<KmwElementInfo> elements,
                                                    List<KmwCollectionInfo> collections, KmwElementAttribute containerOptions)
        {
            Type objType = obj.GetType();
            foreach (PropertyInfo property in GetPropertyInfo(objType))
            {
                // A collection attribute wins: such a property is never also treated as an
                // element, and its value is not read here.
                KmwCollectionAttribute coll = TypeInformation.GetAttribute<KmwCollectionAttribute>(property);
                if (coll != null)
                {
                    collections.Add(new KmwCollectionInfo(property, coll));
                    continue;
                }

                // Properties without a KmwElement attribute give null and are skipped.
                KmwElementInfo elemInfo = GetPropertyOptions(obj, property);
                if (elemInfo != null)
                {
                    // An object's header values (its qualified name, parent module, dates, checksums) and a diagram node's or
                    // query's properties are its element's attributes.
                    if (Export.KmwWriter.IsAttribute(elemInfo.Type))
                        attributes.Add(elemInfo);
                    else elements.Add(elemInfo);
                }
            }
        }

        /// <summary>
        /// Shared by all callers and filled on first use of each type.
        /// </summary>
        private static readonly IDictionary<Type, PropertyInfo[]> s_PropInfoCache = new Dictionary<Type, PropertyInfo[]>();

        private static IEnumerable<PropertyInfo> GetPropertyInfo(Type type)
        {
            PropertyInfo[] info;
            if (!s_PropInfoCache.TryGetValue(type, out info))
            {
                // Includes non-public properties, so private annotated properties are serialized
                // too.
                info = type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
                s_PropInfoCache[type] = info;
            }
            return info;
        }

        /// <summary>
        /// A missing Name is set to the property name on the attribute object itself. The value is
        /// read now, so the returned info holds it as it was at read time. When that value is null,
        /// the declared property type is used to find type options.
        /// </summary>
        private static KmwElementInfo GetPropertyOptions(object obj, PropertyInfo propertyInfo)
        {
            KmwElementAttribute options = TypeInformation.GetAttribute<KmwElementAttribute>(propertyInfo);
            if (options == null)
                return null;

            if (String.IsNullOrEmpty(options.Name))
                options.Name = propertyInfo.Name;

            object propertyValue = propertyInfo.GetValue(obj, null);
            options = ComposeOptions(propertyValue, propertyInfo.PropertyType, options);
            return new KmwElementInfo(propertyInfo, options, propertyValue);
        }

        internal static KmwElementAttribute ComposeOptions(object obj, KmwElementAttribute options)
        {
            // A null object returns the given options unchanged, which may themselves be null.
            if (obj == null)
                return options;
            return ComposeOptions(obj, obj.GetType(), options);
        }

        /// <summary>
        /// With no outer options the type's attribute is used as is. Otherwise a new
        /// KmwElementAttribute is built from the outer options and then given the type attribute's
        /// values through LoadDefaultsFrom.
        /// </summary>
        private static KmwElementAttribute ComposeOptions(object obj, Type type, KmwElementAttribute options)
        {
            KmwElementAttribute objOptions;
            if (obj != null)
                objOptions = TypeInformation.GetAttribute<KmwElementAttribute>(obj);
            else objOptions = TypeInformation.GetAttribute<KmwElementAttribute>(type);

            if (options == null)
                return objOptions;

            KmwElementAttribute mergedOptions = new KmwElementAttribute(options);
            if (objOptions != null)
                mergedOptions.LoadDefaultsFrom(objOptions);
            return mergedOptions;
        }
        #endregion
    }

    public class KmwPropInfo<TKmwElement> where TKmwElement : KmwElementAttribute
    {
        public PropertyInfo Info { get; private set; }
        public TKmwElement Options { get; private set; }

        protected KmwPropInfo(PropertyInfo info, TKmwElement options)
        {
            Info = info;
            Options = options;
        }
    }

    public class KmwElementInfo : KmwPropInfo<KmwElementAttribute>
    {
        public KmwElementInfo(PropertyInfo info, KmwElementAttribute options, object value)
            : base(info, options)
        {
            Value = value;
        }

        /// <summary>
        /// Decides, through KmwWriter.IsAttribute, whether the property goes to the attribute or
        /// element group.
        /// </summary>
        public KmwElementType Type
        {
            get { return Options.Type; }
        }

        public object Value { get; private set; }
    }

    /// <summary>
    /// Holds no value; WriteCollectionProperty reads the property when it writes.
    /// </summary>
    public class KmwCollectionInfo : KmwPropInfo<KmwCollectionAttribute>
    {
        public KmwCollectionInfo(PropertyInfo info, KmwCollectionAttribute options) : base(info, options) { }
    }
}
