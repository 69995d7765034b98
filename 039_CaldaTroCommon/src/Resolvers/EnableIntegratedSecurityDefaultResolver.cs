/*
 * Five resolvers copy one integrated security setting each from the design model into a non-design
 * model: the enable flag, the connection user name and password, and the administrator user name
 * and password. They share one shape: find the model from the property bag, skip design models,
 * fetch the design model and read the same-named property from it. Returning false for a design
 * model, a missing model, or a model that is its own design model leaves that property without a
 * resolved default.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class EnableIntegratedSecurityDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);

			// Design models are the source of these values, so they get no default here; a null
			// model also stops here.
			if (model != null && model.Type != Jalnora.Udm.Framework.ModelType.Design)
			{
				KBModel designModel = model.GetDesignModel();

				// The copy step is skipped when GetDesignModel hands back the model itself.
				if (model != null && designModel != model)
				{
					value = designModel.GetPropertyValue("EnableIntegratedSecurity");
					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class IntegratedSecurityConnectionUserNameDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);

			if (model != null && model.Type != Jalnora.Udm.Framework.ModelType.Design)
			{
				KBModel designModel = model.GetDesignModel();

				if (model != null && designModel != model)
				{
					// Same pattern as EnableIntegratedSecurityDefaultResolver; only the property
					// name read differs.
					value = designModel.GetPropertyValue("IntegratedSecurityConnectionUserName");
					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class IntegratedSecurityConnectionUserPasswordDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);

			if (model != null && model.Type != Jalnora.Udm.Framework.ModelType.Design)
			{
				KBModel designModel = model.GetDesignModel();

				if (model != null && designModel != model)
				{
					value = designModel.GetPropertyValue("IntegratedSecurityConnectionUserPassword");
					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class IntegratedSecurityAdministratorUserNameDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);

			if (model != null && model.Type != Jalnora.Udm.Framework.ModelType.Design)
			{
				KBModel designModel = model.GetDesignModel();

				if (model != null && designModel != model)
				{
					// The administrator resolvers differ from the connection ones only in the
					// property name they read.
					value = designModel.GetPropertyValue("IntegratedSecurityAdministratorUserName");
					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class IntegratedSecurityAdministratorUserPasswordDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);

			if (model != null && model.Type != Jalnora.Udm.Framework.ModelType.Design)
			{
				KBModel designModel = model.GetDesignModel();

				if (model != null && designModel != model)
				{
					value = designModel.GetPropertyValue("IntegratedSecurityAdministratorUserPassword");
					return true;
				}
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
