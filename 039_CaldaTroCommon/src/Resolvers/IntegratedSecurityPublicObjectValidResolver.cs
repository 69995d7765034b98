/*
 * Base class that accepts a referenced object only if KBObjectHelper.IsSecurityPublic holds for
 * it. The reference is resolved in the bag's model, or in the design model when the subclass's
 * PropertyName settings request it. Null and KBObjectReference.None are always accepted.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public abstract class IntegratedSecurityPublicObjectValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value == null || value is KBObjectReference && (KBObjectReference)value == KBObjectReference.None)
				return true;
			
			Jalnora.Architecture.Common.Objects.KBModel environmentModel = ResolverHelper.GetModel(propertyBag);
			if (environmentModel != null)
			{
				KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(propertyBag, PropertyName);
				if (settings != null && settings.UseDesignModel)
					environmentModel = environmentModel.GetDesignModel();
				// Any other value type, or a bag without a model, yields false.
				if (value is KBObjectReference)
					return KBObjectHelper.IsSecurityPublic(((KBObjectReference)value).GetKBObject(environmentModel));
			}
			return false;
		}
		#endregion

		private String[] m_dependencies = new String[] { "IntegratedSecurityLevel" }; 
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		protected abstract string PropertyName { get; }
	}
}
