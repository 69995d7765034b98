/*
 * Validates the significant-length settings for attribute, object and table names, plus a startup
 * object reference. Each length resolver range-checks the value, then, if the new length is below
 * the current setting or the stored old value, asks SignificantNameLengthValidator whether every
 * existing object of the affected classes still accepts its name at that length. FlagRecursion is
 * set while the current setting is read, so any IsValid call made during that read skips the model
 * scan.
 */
using System;
using System.Linq;
using Jalnora.Architecture.Common.Home;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
    public class SignificantNameLengthValidator
    {
        /// <summary>
        /// True only if every object of the class passes IsValidPartialName at that length; a class
        /// with no objects yields true, since All on an empty sequence is true.
        /// </summary>
        public static bool IsValidName(KBModel model, Guid type, int length)
        {
            return model.Objects.GetAll(type).All(obj => obj.IsValidPartialName(obj.Name, length));
        }
    }

    public class SignificantAttributeNameLengthValidResolver : IValidResolver
    {
        /// <summary>
        /// Set only while ATTNAME_LEN is read, so a nested call then does just the range check.
        /// </summary>
        private bool FlagRecursion { get; set; }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value == null)
                return false;
            int length;
            // Bounds are 4 to 128 inclusive; parsing ToString accepts boxed ints and numeric
            // strings alike, so "10" passes while "3" or "abc" fail.
            bool valid = int.TryParse(value.ToString(), out length) && length >= 4 && length <= 128;
            
            // The scan runs only for KB-level bags; other model types stop after the range check.
            if (valid && !FlagRecursion && propertyBag.GetPropertyValue<ModelType>("ModelType") == ModelType.KB)
            {
                FlagRecursion = true;
                int oldValue = propertyBag.GetPropertyValue<int>("ATTNAME_LEN");
                FlagRecursion = false;

                // Only shrinking can break existing names, so the scan runs when the new length is
                // below ATTNAME_LEN or the stored old value; 32 to 20 scans, 20 to 32 does not.
                if (length < oldValue || (length < (propertyBag.GetPropertyValue<int>("OldSignificantAttributeNameLengthValue"))))
                {
                    // If the bag's object is not a KBModel, the range result stands.
                    KBModel model = ((PropertyManager)propertyBag).PropertiesObject as KBModel;
                    if (model != null)
                    {
                        valid = SignificantNameLengthValidator.IsValidName(model, ObjClass.Attribute, length);
                    }
                }
            }
            return valid;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    public class SignificantObjectNameLengthValidResolver : IValidResolver
    {
        /// <summary>
        /// Same guard as the attribute resolver, here around reading OBJNAME_LEN; no model-type
        /// check applies.
        /// </summary>
        private bool FlagRecursion = false;
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value == null)
                return false;
            int length;
            // Object names allow 6 to 128 characters of significance.
            bool valid = int.TryParse(value.ToString(), out length) && length >= 6 && length <= 128;
            
            if (!FlagRecursion)
            {
                if (valid)
                {
                    FlagRecursion = true;
                    int oldValue = propertyBag.GetPropertyValue<int>("OBJNAME_LEN");
                    FlagRecursion = false;

                    if (length < oldValue || (length < (propertyBag.GetPropertyValue<int>("OldSignificantObjectNameLengthValue"))))
                    {
                        KBModel model = ((PropertyManager)propertyBag).PropertiesObject as KBModel;
                        if (model != null)
                        {
                            // && stops at the first class with an object whose name fails at the
                            // new length.
                            valid = SignificantNameLengthValidator.IsValidName(model, ObjClass.DataProvider, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.DataSelector, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.Group, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.Procedure, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.DataSelector, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.SDT, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.Domain, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.Theme, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.Transaction, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.WebPanel, length);
                        }
                    }
                }
            }
            return valid;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    public class SignificantTableNameLengthValidResolver : IValidResolver
    {
        private bool FlagRecursion = false;
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value == null)
                return false;
            int length;
            // Tables use the 4 to 128 range, compared against TBLNAME_LEN and the stored old table
            // value.
            bool valid = int.TryParse(value.ToString(), out length) && length >= 4 && length <= 128;
            
            if (!FlagRecursion)
            {
                if (valid)
                {
                    FlagRecursion = true;
                    int oldValue = propertyBag.GetPropertyValue<int>("TBLNAME_LEN");
                    FlagRecursion = false;

                    if (length < oldValue || (length < (propertyBag.GetPropertyValue<int>("OldSignificantTableNameLengthValue"))))
                    {
                        KBModel model = ((PropertyManager)propertyBag).PropertiesObject as KBModel;
                        if (model != null)
                        {
                            // Data views, data view indexes, indexes and tables are scanned; any
                            // failing object rejects the shorter length.
                            valid = SignificantNameLengthValidator.IsValidName(model, ObjClass.DataView, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.DataViewIndex, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.Index, length) &&
                                SignificantNameLengthValidator.IsValidName(model, ObjClass.Table, length);
                        }
                    }
                }
            }
            return valid;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Valid if reference to an object that is behaves like an API (that is, it's IsMain property is equals to true) 
    /// or null (value has been cleared).
    /// </summary>
    public class StartupObjectValidResolver : IValidResolver
    {
        /// <summary>
        /// Empty dependency list created once and returned on every call.
        /// </summary>
        readonly string[] m_Dependencies = new string[0];
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value == null)
                return true;
            // Without a model a non-null reference cannot be checked, so it fails.
            KBModel model = ResolverHelper.GetModel(propertyBag);
            if (model == null) 
                return false;

            // Object properties are read through the design model.
            model = model.GetDesignModel();
            if (value is KBObjectReference)
            {
                KBObjectReference refValue = value as KBObjectReference;
                // A reference with no entity key counts as cleared and passes like null.
                if (refValue.EntityKey == null)
                    return true;
                else if (Helpers.KBObjectHelper.IsCallable(refValue.Type))
                {
                    bool startup;
                    // The IsMain value read into startup is the result.
                    model.Objects.GetPropertyValue<bool>(refValue.EntityKey, "IsMain", out startup);
                    return startup;
                }
            }

            // Non-reference values and references to non-callable types end here.
            return false;
        }

        public string[] GetDependencies()
        {
            return m_Dependencies;
        }
    }
}
