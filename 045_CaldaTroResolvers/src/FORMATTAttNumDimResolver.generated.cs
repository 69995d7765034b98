/*
 * Governs AttNumDim, whose three choices are the string codes "0", "1" and "2", shown as Scalar,
 * Vector and Matrix. The property is never visible. It becomes read-only when any of four context
 * or bag checks matches. It applies only when none of the object type, data type and enumeration
 * checks match. IsValid refuses "1" and "2" inside an attribute collection, and GetValues passes
 * each choice through IsValid, so inside a collection only Scalar is offered.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTAttNumDimResolver : FORMATTResourceResolverBase, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // The checks run in order, and the first match makes the property read-only: the
            // AttCollection context is true, the VarDimsProtected or AttEditReadonly context
            // equals "-1", or the bag's own IsStandardVariable is true.
            if (TypedCompareFromContext(propertyBag, "AttCollection", true) == 0)
                return true;
            if (CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
                return true;
            if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
                return true;
            if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
                return true;
            return false;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Example: value "1" while the AttCollection context is true fails. Value "0" always
            // passes, and so does any value outside a collection.
            if (TypedCompare(propertyBag, value, "1") == 0 && TypedCompareFromContext(propertyBag, "AttCollection", true) == 0)
                return false;
            if (TypedCompare(propertyBag, value, "2") == 0 && TypedCompareFromContext(propertyBag, "AttCollection", true) == 0)
                return false;
            return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // All four conditions must hold: OBJ_TYPE differs from id_OTYPE_ATT, OBJ_DATATYPE is
            // neither DT_BLOB nor DT_OBJECT, and IsEnumerated is not true. A single match makes
            // the property not applicable.
            if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0 && TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_BLOB") != 0 && TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") != 0 && TypedCompareFromContext(propertyBag, "IsEnumerated", true) != 0)
                return true;
            return false;
        }
        /// <summary>
        /// The codes are held as strings, so IsValid and the name lookups work on "0", "1" and "2".
        /// </summary>
        private static ValuesItem[] m_values = {new ValuesItem("0", "Scalar"),
 new ValuesItem("1", "Vector"),
 new ValuesItem("2", "Matrix")};
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Filters the fixed list through IsValid with the current bag, so the choices offered
            // change with the AttCollection context.
            return Where(m_values, delegate(ValuesItem v) {
                    return IsValid(propertyBag, v.Value);
                });
        }
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }
        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        private static string[] m_dependencies = new string[] {"Type", "IDEnumDefinedValues", "IsStandardVariable"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
