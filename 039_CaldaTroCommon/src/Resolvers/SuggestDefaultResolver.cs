/*
 * Decides the default autocomplete setting of an edit field. It looks first at an attribute
 * parent, then at a control parent that is not a grid field, then applies a rule for fields inside
 * a grid. GetDefaultValue always reports a default: the inherited setting, or 0 when nothing is
 * inherited or the transaction attribute forces its input type.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class SuggestDefaultResolver : IDefaultResolver
	{
		private IValidResolver m_validResolver = new SuggestValidResolver();
		private IApplyResolver m_applyResolver = new SuggestApplyResolver();

		#region IResolver Members

		private object GetParentValue(IPropertyBag properties)
		{
			object attribute = AttParentResolver.Instance.GetParent(properties, "EditAutocomplete");

			if (attribute != null)
			{
				return PropertyAccessor.GetValue(attribute, "EditAutocomplete");
			}

			object ctrl = ControlParentResolver.Instance.GetParent(properties, "EditAutocomplete");
			if (ctrl != null)
			{
				if (!(ctrl is Variable) || ((Variable)ctrl).GetPropertyValue<int>("InputType") != 1)	//not grid 
				{
					object suggestOptions = PropertyAccessor.GetValue(ctrl, "EditAutocomplete");

					// A control's setting is inherited only when the valid-resolver accepts it
					// here. An unacceptable setting returns null at once, without reaching the
					// grid rule below.
					if (m_validResolver.IsValid(properties, suggestOptions))
						return suggestOptions;
					return null;
				}
			}

			// stuff that only applies to those fields that are direct children of a grid

			if (properties.GetPropertyValue<int>("InputType") == 1 && m_applyResolver.IsApplicable(properties))
				return 2;
		
			return null;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = this.GetParentValue(properties);

			if (value != null)
			{
				TransactionAttribute att = DefaultFormHelper.GetTransactionAttribute(properties);
				// Even an inherited setting gives way to 0 when the transaction attribute forces
				// its input type.
				if (att != null && DefaultFormHelper.ForceInputType(att))
                    value = 0; // CharacterControl;
				return true;
			}
			else
			{
				value = 0; // CharacterControl;
				return true;
			}
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion IResolver Members
	}
}
