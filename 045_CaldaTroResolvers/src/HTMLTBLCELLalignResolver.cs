/*
 * Defines the cell's horizontal alignment property: its default is "left", it is hidden only for
 * an abstract layout control in user mode 1, and its value list is filtered through the same
 * validity test. GetValues, GetValueFromName and GetNameFromValue all work over one static table.
 * IsAbstractLayoutControl is declared as the dependency that IsVisible reads.
 */
using System.Collections.Generic;
using System.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLCELLalignResolver : HTMLTBLCELLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver, IResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "left";
            return true;
        }

        /// <summary>
        /// Both conditions must hold to hide the property: IsAbstractLayoutControl is true and the
        /// context UserMode equals 1. For example, UserMode 0 keeps the property visible whatever
        /// the flag says.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ((this.TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares the value against each of the six vertical-style entries in turn and rejects
        /// any match. Anything else counts as valid, including values that are not in the table at
        /// all.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "textTop") == 0)
            {
                return false;
            }
            else if (this.TypedCompare(propertyBag, value, "top") == 0)
            {
                return false;
            }
            else if (this.TypedCompare(propertyBag, value, "middle") == 0)
            {
                return false;
            }
            else if (this.TypedCompare(propertyBag, value, "absMiddle") == 0)
            {
                return false;
            }
            else if (this.TypedCompare(propertyBag, value, "bottom") == 0)
            {
                return false;
            }
            else if (this.TypedCompare(propertyBag, value, "absBottom") == 0)
            {
                return false;
            }
            return true;
        }

        #region Values Resolver

        /// <summary>
        /// Nine entries, each pairing a stored value with its display name. GetValueFromName and
        /// GetNameFromValue translate between the two columns.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
   new ValuesItem("center", "Center"),
   new ValuesItem("left", "Left"),
   new ValuesItem("right", "Right"),
   new ValuesItem("textTop", "TextTop"),
   new ValuesItem("top", "Top"),
   new ValuesItem("middle", "Middle"),
   new ValuesItem("absMiddle", "AbsMiddle"),
   new ValuesItem("bottom", "Bottom"),
   new ValuesItem("absBottom", "AbsBottom")
  };

        /// <summary>
        /// Runs each entry through IsValid, so of the nine entries only center, left and right come
        /// back.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return Where(m_values, v => IsValid(propertyBag, v.Value));
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported() { return false; }
        #endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Names the one bag property that IsVisible reads. UserMode is read from the context
        /// instead.
        /// </summary>
        static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
	}
}
