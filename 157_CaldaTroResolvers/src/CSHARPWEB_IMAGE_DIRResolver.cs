using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A web image directory that has a visibility rule but no default or choices.
	/// </summary>
	internal sealed class CSHARPWEB_IMAGE_DIRResolver : CSHARPResourceResolverBase, IVisibleResolver
	{
		//These dependencies indicate that the current resolver should be refreshed whenever a depedency property is changed in the dialog

		private static string[] m_dependencies = { "IS_WEB_GEN", "REMOTE_CALLS" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// This is the same visibility test as the other web settings. Keep them aligned,
			// because all of them list the same dependencies.
			if (0 != TypedCompare(propertyBag, "IS_WEB_GEN", true)
				&& 0 != Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS")
				&& 0 != Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL")
				)
			{
				return false;
			}

			return true;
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
