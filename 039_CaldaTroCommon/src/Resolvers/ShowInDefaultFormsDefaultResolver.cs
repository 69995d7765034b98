/*
 * Decides whether a transaction attribute appears in default forms. It is hidden when another
 * attribute in the same transaction level names it through its AttFileNameAtt or AttFileTypeAtt
 * property, and shown otherwise. Bags not owned by TransactionAttributeProperties get no default.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.Structure;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class ShowInDefaultFormsDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (properties is PropertyManager && (properties as PropertyManager).Owner is TransactionAttributeProperties)
			{
				TransactionAttributeProperties attProps = (properties as PropertyManager).Owner as TransactionAttributeProperties;
				TransactionAttribute att = attProps.Attribute;
				TransactionLevel lvl = att.Parent;
				if (att.Attribute != null && lvl != null)
				{
					// Example: if any attribute in the level has AttFileTypeAtt referring to this
					// attribute's name, the loop stops at once and returns false.
					foreach (TransactionAttribute child in lvl.Attributes)
					{
						if (UsesAttributeAs(child.Attribute, "AttFileNameAtt", att.Attribute) || UsesAttributeAs(child.Attribute, "AttFileTypeAtt", att.Attribute))
						{
							value = false;
							return true;
						}
					}
				}
				value = true;
				return true;
			}
			value = null;
			return false;
		}
		/// <summary>
		/// Returns true only when att's property holds a reference that is an attribute and whose
		/// name equals refAtt's name. A null att or a null reference gives false.
		/// </summary>
		private static bool UsesAttributeAs(CaldaTro.Common.Objects.Attribute att, string prop, CaldaTro.Common.Objects.Attribute refAtt)
		{
			if (att == null)
				return false;

			AttributeVariableReference attRef = att.GetPropertyValue<AttributeVariableReference>(prop);
			return attRef != null && attRef.IsAttribute && attRef.Name == refAtt.Name;

		}
		
		public string[] GetDependencies()
		{
			return null;
		}
        
		#endregion
	}
}
