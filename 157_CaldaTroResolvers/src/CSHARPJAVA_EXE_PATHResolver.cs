using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A path setting that is shown only for web generation or HTTP remote calls. It refreshes when
	/// IS_WEB_GEN or REMOTE_CALLS changes.
	/// </summary>
	internal sealed class CSHARPJAVA_EXE_PATHResolver : CSHARPResourceResolverBase, IVisibleResolver
	{
		//These dependencies indicate that the current resolver should be refreshed whenever a depedency property is changed in the dialog

		private static string[] m_dependencies = { "IS_WEB_GEN", "REMOTE_CALLS" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// This is the positive form of the web visibility test used in the sibling resolvers.
			// Any one match makes the setting visible.
			return 
				0 == TypedCompare(propertyBag, "IS_WEB_GEN", true) || 
				0 == Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS") ||
				0 == Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL");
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
