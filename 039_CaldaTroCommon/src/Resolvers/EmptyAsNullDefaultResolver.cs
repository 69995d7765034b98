/*
 * Gives the default EmptyAsNull setting. A value from ResolverHelper.GetAttControlParentValue
 * wins. Otherwise, a design model whose idEMPTY_BEHAVIOR is "idNB_Ver8AndPrior" gives
 * "Compatibility", and everything else gives "Yes", so a default is always returned.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class EmptyAsNullDefaultResolver : IDefaultResolver
	{

		/// <summary>
		/// An empty array is returned rather than null, meaning no dependencies.
		/// </summary>
		private string[] m_dependencies = new string[0];

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (ResolverHelper.GetAttControlParentValue(properties, "EmptyAsNull", out value))
				return true;

			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null)
			{
				// GetDesignModel is called on every non-null model, and its result is used without
				// a null check.
				string emptyBehavior = model.GetDesignModel().GetPropertyValue<string>("idEMPTY_BEHAVIOR");
				if (emptyBehavior == "idNB_Ver8AndPrior")
				{
					value = "Compatibility";
					return true;
				}
			}
			value = "Yes";
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
