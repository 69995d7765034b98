/*
 * Supplies default security object references for SD integrated security. On a design model, the
 * subclass's ObjectKey is turned into a reference with SecurityLoginSDObjectConverter. On any
 * other model, the design model's property named by PropertyName is copied. Three subclasses
 * choose the login, not-authorized and change-password properties and keys.
 */
using System;
using System.Globalization;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public abstract class SecurityObjectReferenceDefaultResolver : IDefaultResolver
	{
		internal abstract string PropertyName { get; }
		internal abstract string ObjectKey { get; }

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (properties is PropertyManager)
			{
				// The bag's PropertiesObject must itself be a model; other owners fall through to
				// false.
				KBModel model = ((PropertyManager)properties).PropertiesObject as KBModel;

				if (model != null)
				{
					if (model.Type == Jalnora.Udm.Framework.ModelType.Design)
					{
						// The subclasses' ObjectKey reads BLServices.IntegratedSecurity. Checking
						// availability first means that key is read only when the service is
						// there, and a null key gives no default.
						if (BLServices.IsIntegratedSecurityAvailable)
						{
							string key = this.ObjectKey;
							if (key != null)
							{
								// The converter receives a context wrapping the model, plus the
								// key as a KMString, using invariant culture.
								var objectOnAuthenticationFailureReference = new SecurityLoginSDObjectConverter().ConvertFrom(new TypeDescriptorContext(null, model), CultureInfo.InvariantCulture, new KMString(key));
								value = objectOnAuthenticationFailureReference;
								return true;
							}
						}
					}
					else
					{
						KBModel designModel = model.GetDesignModel();
						// The copied value is read only from a model that reports itself as
						// Design.
						if (designModel != null && designModel.Type == Jalnora.Udm.Framework.ModelType.Design)
						{
							value = designModel.GetPropertyValue<SecurityLoginSDObjectReference>(this.PropertyName);
							return true;
						}
					}
				}
			}

			value = null;
			return false;
		}

		public virtual string[] GetDependencies()
		{
			return null;
		}
	}

	public class SecuritySDLoginDefaultResolver : SecurityObjectReferenceDefaultResolver
	{
		internal override string PropertyName
		{
			get
			{
				return "IntegratedSecurityLoginSD";
			}
		}

		internal override string ObjectKey
		{
			get
			{
				return BLServices.IntegratedSecurity.ObjectOnAuthenticationFailureReferenceForSD;
			}
		}
	}

	public class SecuritySDNotAuthorizedDefaultResolver : SecurityObjectReferenceDefaultResolver
	{
		internal override string PropertyName
		{
			get
			{
				return "IntegratedSecurityNotAuthorizedSD";
			}
		}

		internal override string ObjectKey
		{
			get
			{
				return BLServices.IntegratedSecurity.NotAuthorizedObjectReferenceForSD;
			}
		}
	}

	public class SecuritySDChangePasswordDefaultResolver : SecurityObjectReferenceDefaultResolver
	{
		internal override string PropertyName
		{
			get
			{
				return "IntegratedSecurityChangePasswordObjectSD";
			}
		}

		internal override string ObjectKey
		{
			get
			{
				return BLServices.IntegratedSecurity.ChangePasswordObjectReferenceForSD;
			}
		}
	}
}
