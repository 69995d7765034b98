/*
 * Takes the SessionType default from the design model of the property bag's model, or uses "RW"
 * when no model is found. Success is reported even when the design model holds null.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.BL.Framework.Executor;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Resolvers.Default
{
	public class SessionTypeDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// A single static array shared by every instance declares CALL_PROTOCOL and IsMain as the
		/// dependencies.
		/// </summary>
		static string[] m_dependencies = new string[] { "CALL_PROTOCOL","IsMain"};

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null)
			{
				value = model.GetDesignModel().GetPropertyValue("SessionType");
				return true;
			}
			value = "RW";
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
}
