using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Visible
{
	/// <summary>
	/// The session type applies to main objects only (SessionTypeDefaultResolver recalculates it when
	/// IsMain changes).
	/// </summary>
	public class SessionTypeVisibleResolver : IVisibleResolver
	{
		private static readonly string[] m_dependencies = new string[] { "IsMain" };

		public bool IsVisible(IPropertyBag properties)
		{
			return properties.GetPropertyValue<bool>("IsMain");
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
