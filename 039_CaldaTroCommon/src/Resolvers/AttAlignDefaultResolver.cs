/*
 * Chooses a default horizontal alignment for an attribute-bound control. Outside Text forms, it
 * first inherits HorizontalAlignment from a parent. That parent comes from AttParentResolver or,
 * failing that, ControlParentResolver, and must be bound to the same description attribute or to
 * none. Otherwise the alignment follows the attribute's data type: numeric-like and boolean types
 * go right, dates go right except on Text forms, and every other type goes left.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Reflection;
using Jalnora.Udm.Framework;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Resolvers
{
	public class AttAlignDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			ITypedObject attr = COL_COUNTDefaultResolver.GetDescriptionAttribute(properties);
			string formtype = properties.GetPropertyValue<string>("FormType");

            // Inheritance is skipped for Text forms, so their alignment always comes from the type
            // switch below.
            if (!CaldaTro.Common.Parts.Form.FormType.Text.ToString().Equals(formtype))
            {
				object parent = AttParentResolver.Instance.GetParent(properties, "HorizontalAlignment");
                if (parent == null)
				    parent = ControlParentResolver.Instance.GetParent(properties, "HorizontalAlignment");

                if (parent != null)
                {
                    IPropertyBag bag = parent as IPropertyBag;
                    ITypedObject parentAttr = bag != null ? COL_COUNTDefaultResolver.GetDescriptionAttribute(bag) : null;

                    // This is a reference comparison. A parent bound to a different attribute is
                    // ignored and the type rule applies instead. A parent that is not a property
                    // bag counts as unbound, so its alignment is inherited.
                    if (parentAttr == null || attr == parentAttr)
                    {
                        value = PropertyAccessor.GetValue(parent, "HorizontalAlignment");
                        return true;
                    }
                }
			}

            // With no attribute and no inherited value, null and false are returned.
            if (attr != null)
            {
                switch (attr.Type)
                {
                    case eDBType.NUMERIC:
                    case eDBType.PACKED:
                    case eDBType.ZONED:
                    case eDBType.INT:
                    case eDBType.Boolean:
                        {
                            value = "right";
                            return true;
                        }
                    case eDBType.DATE:
                    case eDBType.DATETIME:
                        {
                            // Example: a DATE attribute on a Text form gives "left"; on any other
                            // form type it gives "right".
                            if (CaldaTro.Common.Parts.Form.FormType.Text.ToString().Equals(formtype))
                            {
                                value = "left";
                            }
                            else
                            {
                                value = "right";
                            }

                            return true;
                        }
                    default:
                        {
                            value = "left";
                            return true;
                        }
                }
            }

            value = null;
			return false;
    	}

        public string[] GetDependencies()
        {
            return null;
        }

		#endregion
	}
}
