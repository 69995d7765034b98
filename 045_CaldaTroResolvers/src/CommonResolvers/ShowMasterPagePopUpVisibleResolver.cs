using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Visible
{
	/// <summary>
	/// Prompts always show their master page in pop-ups (ShowMasterPagePopUpDefaultResolver), so the
	/// setting is shown for other objects only.
	/// </summary>
	public class ShowMasterPagePopUpVisibleResolver : IVisibleResolver
	{
		private static readonly string[] m_dependencies = new string[] { "IsPrompt" };

		public bool IsVisible(IPropertyBag properties)
		{
			return !properties.GetPropertyValue<bool>("IsPrompt");
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
