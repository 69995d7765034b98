/*
 * Hidden boolean property that defaults to false. It declares OBJ_DATATYPE as its dependency
 * through a shared static array.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDKL_ISPASSWORDResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IBasePropertiesServices Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		/// <summary>
		/// The same array instance is returned on every call, so a caller that changed its contents
		/// would change them for every instance.
		/// </summary>
		static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
