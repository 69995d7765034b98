/*
 * Ties an attribute property to a grid's collection variable. When the "collection" property holds
 * a reference such as "&Name" or "&Name.rest", the variable Name is looked up in the variables
 * part of the bag's owner. If it is found, the attribute becomes read-only, defaults to a
 * reference to that variable, and is valid only when it refers to that same variable. Without a
 * collection variable the attribute stays editable, defaults to NONE, and is validated by the
 * canBeEmpty flag.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Providers;
using System;
namespace CaldaTro.Common.Resolvers
{
	public class GenericAttributeOfGridResolver : IValidResolver, IReadOnlyResolver, IDefaultResolver, IResolver
	{
		public const string COLLECTION_PROPERTY = "collection";
		private bool m_CanBeEmpty;
		public GenericAttributeOfGridResolver(bool canBeEmpty)
		{
			this.m_CanBeEmpty = canBeEmpty;
		}
		public virtual string[] GetDependencies()
		{
			return new string[]
			{
				"collection"
			};
		}
		public bool IsValid(IPropertyBag properties, object value)
		{
			Variable collectionVariable = this.GetCollectionVariable(properties);
			if (collectionVariable != null)
			{
				AttributeVariableReference attributeVariableReference = value as AttributeVariableReference;
				return attributeVariableReference != null && collectionVariable.Equals(attributeVariableReference.TypedObject);
			}
			// With no collection variable and canBeEmpty false, both null and the NONE sentinel
			// (compared by reference) are rejected.
			return this.m_CanBeEmpty || (value != null && value != (object)AttributeVariableReference.NONE);
		}
		public bool IsReadOnly(IPropertyBag properties)
		{
			return this.GetCollectionVariable(properties) != null;
		}
		private Variable GetCollectionVariable(IPropertyBag properties)
		{
			string valueString = PropertyAccessor.GetValueString(properties, "collection");
			// Example: "&Orders.Lines" is cut to "Orders". A value without a leading '&', a bag
			// that is not a PropertyManager, or an owner with no variables part all yield null.
			if (!string.IsNullOrEmpty(valueString) && valueString[0] == '&')
			{
				valueString = valueString.Substring(1);
				int num = valueString.IndexOf('.');
				if (num >= 0)
				{
					valueString = valueString.Substring(0, num);
				}
				PropertyManager propertyManager = properties as PropertyManager;
				if (propertyManager != null)
				{
					IVariablesPartProvider variablesPartProvider = propertyManager.Owner as IVariablesPartProvider;
					if (variablesPartProvider != null)
					{
						VariablesPart part = variablesPartProvider.GetPart();
						if (part != null)
						{
							return part.GetVariable(valueString);
						}
					}
				}
			}
			return null;
		}
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			Variable collectionVariable = this.GetCollectionVariable(properties);
			if (collectionVariable != null)
			{
				value = new AttributeVariableReference(collectionVariable);
			}
			else
			{
				value = AttributeVariableReference.NONE;
			}
			return true;
		}
	}
}
