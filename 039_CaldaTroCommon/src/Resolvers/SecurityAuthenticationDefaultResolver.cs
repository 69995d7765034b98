/*
 * Holds resolvers for integrated-security object references.
 * SecuritySDCompleteDataUserDefaultResolver gives its base class only a property name and a key
 * taken from BLServices. The two web resolvers share one flow. On the main model they convert a
 * reference string from BLServices into a SecurityWebObjectReference. On any other model they read
 * the matching property from the design model, provided that design model is the main model.
 */
using System;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.BL.Framework.Services;


namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Pairs the IntegratedSecurityCompleteUserDataObjectSD property with the complete-user-data SD
	/// reference of integrated security; the resolving itself happens in the base class.
	/// </summary>
	public  class SecuritySDCompleteDataUserDefaultResolver : SecurityObjectReferenceDefaultResolver
	{
		#region SecurityObjectReferenceDefaultResolver Members

		internal override string PropertyName
		{
			get { return "IntegratedSecurityCompleteUserDataObjectSD"; }
		}
		
		internal override string ObjectKey
		{
			get { return BLServices.IntegratedSecurity.CompleteUserDataObjectReferenceForSD; }
		}

		#endregion
	}
	public class SecurityWebLoginDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = null;
			if (properties is PropertyManager)
				model = (properties as PropertyManager).PropertiesObject as KBModel;
			if (model != null)
			{
				if (model.Type == Jalnora.Udm.Framework.ModelType.Main)
				{
					// If integrated security is unavailable or no reference is configured, the
					// main model gets no default.
					if (BLServices.IsIntegratedSecurityAvailable)
					{
						string value2 = BLServices.IntegratedSecurity.ObjectOnAuthenticationFailureReferenceForWeb;
						if (value2 != null)
						{
							// The converter receives the model as its context and the reference
							// wrapped in a KMString. Invariant culture keeps parsing independent
							// of the user's locale.
							Jalnora.Common.Properties.TypeDescriptorContext context = new Jalnora.Common.Properties.TypeDescriptorContext(null, model);
							value = new CustomTypes.SecurityWebObjectConverter().ConvertFrom(context, System.Globalization.CultureInfo.InvariantCulture, new KMString(value2));
							return true;
						}
					}
				}
				else
				{
					// A non-main model reads IntegratedSecurityLoginWeb from its design model, but
					// only when that design model is the main model.
					model = model.GetDesignModel();
					if ((model != null) && (model.Type == Jalnora.Udm.Framework.ModelType.Main))
					{
						value = model.GetPropertyValue<SecurityWebObjectReference>("IntegratedSecurityLoginWeb");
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
	/// <summary>
	/// Follows the same flow as the login resolver, using the not-authorized reference and the
	/// IntegratedSecurityNotAuthorizedWeb property.
	/// </summary>
	public class SecurityWebNotAuthorizedObjDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = null;
			if (properties is PropertyManager)
				model = (properties as PropertyManager).PropertiesObject as KBModel;
			if (model != null)
			{
				if (model.Type == Jalnora.Udm.Framework.ModelType.Main)
				{
					if (BLServices.IsIntegratedSecurityAvailable)
					{
						string value2 = BLServices.IntegratedSecurity.NotAuthorizedObjectReferenceForWeb;
						if (value2 != null)
						{
							Jalnora.Common.Properties.TypeDescriptorContext context = new Jalnora.Common.Properties.TypeDescriptorContext(null, model);
							value = new CustomTypes.SecurityWebObjectConverter().ConvertFrom(context, System.Globalization.CultureInfo.InvariantCulture, new KMString(value2));
							return true;
						}
					}
				}
				else
				{
					model = model.GetDesignModel();
					if ((model != null) && (model.Type == Jalnora.Udm.Framework.ModelType.Main))
					{
						value = model.GetPropertyValue<SecurityWebObjectReference>("IntegratedSecurityNotAuthorizedWeb");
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
