/*
 * Gives a KB version's LastUpdate default from its Timestamp, finding the version as the bag
 * itself or as the owner of its property manager.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// LastUpdate of a version defaults to the version's time stamp.
	/// </summary>
	internal class KBVersionTimeStampResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBVersion version = ResolverHelper.GetObject<KBVersion>(properties);
			// Any other bag reports no default and leaves value null.
			if (version == null)
				return false;
			value = version.Timestamp;
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
