using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver para la propiedad 'PWFEventActivityToCom' de los eventos
	/// </summary>
	internal sealed class EventPWFEventActivityToComResolver : EventResourceResolverBase
	{
		#region IResolver Members
		/// <summary>
		/// Has no rules of its own here; visibility comes from the custom resolver registered in
		/// the factory.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
