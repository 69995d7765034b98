/*
 * Gives the default InputType from ResolverHelper.GetAttControlParentValue. It forces View when
 * DefaultFormHelper.ForceInputType says so for the transaction attribute.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class InputTypeDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (ResolverHelper.GetAttControlParentValue(properties, "InputType", out value))
			{
				TransactionAttribute att = DefaultFormHelper.GetTransactionAttribute(properties);
				if (att != null && DefaultFormHelper.ForceInputType(att))
				    value = (int)InputTypes.View;

				return true;
			}
			
			// Without a parent value, View is set but false is returned, so it is not reported as
			// resolved.
			value = (int)InputTypes.View;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
