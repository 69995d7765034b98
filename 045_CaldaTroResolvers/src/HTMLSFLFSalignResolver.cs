/*
 * Resolver for a property with nine named values, of which IsValid accepts only center, left and
 * right. GetValues filters m_values through IsValid, so the list offered holds those three, while
 * name and value lookups still cover all nine. The default is "left", and visibility depends on
 * IsAbstractLayoutControl and UserMode.
 */
using Jalnora.Common.Framework.RuleEditor;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSalignResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("center", "Center"),
			new ValuesItem("left", "Left"),
			new ValuesItem("right", "Right"),
			new ValuesItem("textTop", "TextTop"),
            new ValuesItem("top", "Top"),
            new ValuesItem("middle", "Middle"),
            new ValuesItem("absMiddle", "AbsMiddle"),
            new ValuesItem("bottom", "Bottom"),
            new ValuesItem("absBottom", "AbsBottom"),
        };
        private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "left";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Hidden only for abstract layout controls in non-managed user mode; either condition
            // alone keeps the property visible.
            if (this.TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 
                && this.TypedCompareFromContext(propertyBag, "UserMode",
                (int)Enum.StyleNameBehaviour.NonManaged) == 0)
                return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The six rejected values are tested one by one. Any other value, including one not in
			// m_values, is reported valid.
			if (TypedCompare(propertyBag, value, "textTop") == 0)
				return false;
            if (TypedCompare(propertyBag, value, "top") == 0)
				return false;
            if (TypedCompare(propertyBag, value, "middle") == 0)
				return false;
            if (TypedCompare(propertyBag, value, "absMiddle") == 0)
				return false;
            if (TypedCompare(propertyBag, value, "bottom") == 0)
				return false;
            if (TypedCompare(propertyBag, value, "absBottom") == 0)
				return false;
			return true;
		}

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// For example, of the nine items only center, left and right pass, in that order.
			return CaldaTro.Common.Resolvers.ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			// Uses the unfiltered array, so a name such as "top" still converts even though
			// IsValid rejects it.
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }
}
