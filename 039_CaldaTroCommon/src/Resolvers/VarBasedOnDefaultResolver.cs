/*
 * Derives the default VarBasedOn from idBasedOn. When that reference points at an attribute, the
 * attribute found by its key is wrapped in an AttributeVariableReference. A missing reference, or
 * a base that is not an attribute, gives no default.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class VarBasedOnDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			CustomTypes.BasedOnReference bor = properties.GetPropertyValue("idBasedOn") as CustomTypes.BasedOnReference;

			if (bor != null && bor.BasedOn == CustomTypes.BasedOnType.Attribute)
			{
				Common.Objects.Attribute att = Common.Objects.Attribute.Get(ResolverHelper.GetModel(properties), bor.ObjKey.Id);
				value = new CustomTypes.AttributeVariableReference(att);
				return true;
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
