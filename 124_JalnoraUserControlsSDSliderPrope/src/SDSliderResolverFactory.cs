/*
 * Supplies resolvers for the slider's properties. Every lookup returns null except the after-set
 * handler, which is given only for Step, MinValue and MaxValue. The factory also decides whether
 * the control is valid by checking that the bound data item type is numeric. For a structured
 * type, the item is taken from the property bag itself or from its parent found through
 * "ControlType". It is then narrowed with COL_COUNTDefaultResolver.GetFieldIfNeeded before its
 * Type is read.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using System;
using CaldaTro.Common.Parts.UserControl;
using CaldaTro.Common.Types;
using CaldaTro.Common.CustomTypes;
using Jalnora.UserControls.SDSlider.PropertiesResolvers;

namespace Jalnora.UserControls.SDSlider.PropertiesResolvers
{
    class SDSliderResolverFactory : IResolverFactory, IUserControlValidResolver
    {
        #region Constants
        private const string StepPropertyName = "Step";
        private const string MinValuePropertyName = "MinValue";
        private const string MaxValuePropertyName = "MaxValue";
        #endregion

        #region IUserControlValidResolver Members

        /// <summary>
        /// Validity rests on the data type alone, and no other property is checked.
        /// </summary>
        public bool IsValidUserControl(IPropertyBag properties)
        {
            return IsNumeric(properties);
        }

        #endregion

        #region IResolverFactory Members

        /// <summary>
        /// Like every Get method here except GetOnAfterSetValueHandler, this returns null for any
        /// property name.
        /// </summary>
        public IApplyResolver GetApplyResolver(string propName)
        {
            return null;
        }

        public IContextResolver GetContextResolver()
        {
            return null;
        }

        public IApplyResolver GetCustomApplyResolver(string propName)
        {
            return null;
        }

        public IDefaultResolver GetCustomDefaultResolver(string propName)
        {
            return null;
        }

        public IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetCustomValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetCustomValuesResolver(string propName)
        {
            return null;
        }

        public IVisibleResolver GetCustomVisibleResolver(string propName)
        {
            return null;
        }

        public IDefaultResolver GetDefaultResolver(string propName)
        {
            return null;
        }

        public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
        {
            // Names are compared with ordinal, case-sensitive string equality, so "step" gets no
            // handler.
            if (propName == StepPropertyName ||
                propName == MinValuePropertyName ||
                propName == MaxValuePropertyName)
            {
                // All three properties share the one instance, which checks the new value's length
                // and decimal digits.
                return AfterSetValueHandler.Instance;
            }
            return null;
        }

        public IReadOnlyResolver GetReadOnlyResolver(string propName)
        {
            return null;
        }

        public IResourceManagerResolver GetResourceManagerResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetValuesResolver(string propName)
        {
            return null;
        }

        public IVisibleResolver GetVisibleResolver(string propName)
        {
            return null;
        }

        #endregion

        #region Private Methods
        private bool IsNumeric(IPropertyBag properties)
        {
            // AttType is stored as an int and is cast to eDBType here.
            eDBType dataItemType = (eDBType)properties.GetPropertyValue<int>("AttType");
            // A structured type is not numeric itself, so the type of the field behind it decides.
            if (StructureHelper.IsStructuredType(dataItemType, null))
            {
                ITypedObject dataItem = properties as ITypedObject;
                if (dataItem == null)
                {
                    // When the bag is not a typed object, its parent found through "ControlType"
                    // is tried instead.
                    dataItem = ControlParentResolver.Instance.GetParent(properties, "ControlType") as ITypedObject;
                }
                if (dataItem != null)
                {
                    dataItem = COL_COUNTDefaultResolver.GetFieldIfNeeded(properties, dataItem);
                    dataItemType = dataItem.Type;
                }
            }

            // If no typed object is found, a structured type stays unchanged and fails this check.
            return dataItemType == eDBType.NUMERIC;
        }

        #endregion
    }
}
