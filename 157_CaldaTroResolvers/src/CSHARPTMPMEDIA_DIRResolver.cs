using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A temporary media directory that is visible under the same web or HTTP conditions as the
	/// other web settings.
	/// </summary>
	internal sealed class CSHARPTMPMEDIA_DIRResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		//These dependencies indicate that the current resolver should be refreshed whenever a depedency property is changed in the dialog

		private static string[] m_dependencies = { "IS_WEB_GEN", "REMOTE_CALLS" };

		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a bare folder name, and it is supplied even while the setting is
			// hidden.
			value = "PrivateTempStorage";
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The setting is hidden only when web generation is off and REMOTE_CALLS is neither
			// HTTP_STATELESS nor HTTP_STATEFUL.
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
