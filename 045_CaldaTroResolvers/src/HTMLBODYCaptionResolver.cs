using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property have this dependences:
	/// 
	/// 3) visible property => false
	/// 
	/// </summary>
	internal sealed class HTMLBODYCaptionResolver : HTMLBODYResourceResolverBase,
		IVisibleResolver
	{
		/// <summary>
		/// This resolver have this dependences:
		/// 
		/// 1) Event
		/// 
		/// 2) CaptionExpression
		/// 
		/// </summary>
		private static string[] m_dependencies = { "Event", "CaptionExpression" };

		#region IVisibleResolver Members

		/// <summary>
		/// Hidden in every mode. The user edits the caption through CaptionExpression instead.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
