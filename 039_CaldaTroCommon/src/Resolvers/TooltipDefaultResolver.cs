/*
 * Takes the default tooltip from the TooltipText of the control's "title" parent, or else from the
 * Caption. It always reports success, even when the value is null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class TooltipDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Declares AttID as the property this default depends on.
		/// </summary>
		string[] m_dependencies = new string[] { "AttID" };
		IParentResolver m_parent = new ControlParentResolver();
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object parent = m_parent.GetParent(properties, "title");
			if (parent != null)
			{
				value = PropertyAccessor.GetValue(parent, "TooltipText");
				return true;
			}
			value = properties.GetPropertyValue("Caption");
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
