/*
 * Defaults a column title to the binding default computed from ColTitleExpression, reporting
 * success only when that value is non-null and not blank after trimming.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ColTitleDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		private BindingDefaultResolver m_bindingDefault = new BindingDefaultResolver();
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			m_bindingDefault.GetDefaultValue(properties, out value, "ColTitleExpression");

			if (value != null && value.ToString().Trim().Length > 0)
				return true;
			else
				return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
