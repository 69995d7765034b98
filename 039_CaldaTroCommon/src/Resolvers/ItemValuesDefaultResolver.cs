/*
 * Resolves default ControlItemValues by trying sources in a fixed order, and the first that
 * applies wins. It tries the transaction attribute parent, then the control parent, then the
 * attribute referenced by AttID or ColAttId, then the attribute being edited itself. Only when
 * none applies does it return false with null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class ItemValuesDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// AttID and ColAttId are the two references read in the third step.
		/// </summary>
		private static readonly string[] m_dependencies = new string[] { "AttID", "ColAttId" };

		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            //1. check data transactions
            object owner = AttParentResolver.Instance.GetParent(properties, "ControlItemValues");
            if (owner != null)
            {
                // A parent whose ControlItemValues is null does not stop the search here, unlike
                // the control parent step below.
                value = PropertyAccessor.GetValue(owner, "ControlItemValues");
                if (value != null)
                {
                    return true;
                }
            }
            //2. check web default
            owner = ControlParentResolver.Instance.GetParent(properties, "ControlItemValues");
            if (owner != null)
            {
                // Once a control parent exists, the method returns true even if the value is null.
                // A null value from an Attribute parent is replaced by a reference to that
                // attribute.
                value = PropertyAccessor.GetValue(owner, "ControlItemValues");
                if (value == null && owner is CaldaTro.Common.Objects.Attribute)
                {
                    Attribute att = (Attribute)owner;
                    value = new AttributeVariableReference(att);
                }
                return true;
            }
            //3. check att type
            AttributeVariableReference att2 = (properties.GetPropertyValue("AttID") as AttributeVariableReference);
            if (att2 == null)
                att2 = (properties.GetPropertyValue("ColAttId") as AttributeVariableReference);
            if (att2 != null && att2.IsAttribute)
            {
                KBModel model = ResolverHelper.GetModel(properties);
                // Both branches of the loop body return, so only the first reference yielded by
                // GetReferences is looked at.
                foreach (Jalnora.Udm.Framework.References.EntityReferenceTo reference in att2.GetReferences(null))
                {
                    Attribute att3 = Jalnora.Architecture.Common.Objects.KBObject.Get(model, reference) as CaldaTro.Common.Objects.Attribute;
                    if (att3 != null)
                    {
                        object inputType = att3.GetPropertyValue("InputType");
                        // When the referenced attribute's InputType is CheckboxLit, its own
                        // ControlItemValues is used. The as-cast turns that value into null if it
                        // is not an AttributeVariableReference.
                        if (inputType != null && inputType is int && (int)inputType == (int)InputTypes.CheckboxLit)
                        {
                            value = att3.GetPropertyValue("ControlItemValues") as AttributeVariableReference;
                            return true;
                        }
                    }
                    value = new AttributeVariableReference(att3);
                    return true;
                }
            }
            // When editing an Attribute directly, its SuperType is preferred when one is set. The
            // default then points to that attribute.
            if (properties is PropertyManager && (properties as PropertyManager).PropertiesObject is Attribute)
            {
                Attribute att4 = (properties as PropertyManager).PropertiesObject as Attribute;
                if (att4.SuperType != null)
                    att4 = att4.SuperType;
                value = new AttributeVariableReference(att4);
                return true;
            }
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
