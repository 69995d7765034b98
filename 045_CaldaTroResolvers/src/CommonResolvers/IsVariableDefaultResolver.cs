using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// True when the control is bound to a variable (the object ControlParentResolver finds for it).
	/// </summary>
	public class IsVariableDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "AttID" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = ControlParentResolver.Instance.GetParent(properties, "isVariable") is Variable;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
