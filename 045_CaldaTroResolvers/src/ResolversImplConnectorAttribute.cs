using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Ties a resolver to the connector id it implements and lists the resolver interfaces it
	/// answers for.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ResolversImplConnectorAttribute : Attribute
	{
		public ResolversImplConnectorAttribute(string connectorId, params Type[] resolverTypes)
		{
			ConnectorId = new Guid(connectorId);
			ResolverTypes = resolverTypes ?? new Type[0];
		}

		public Guid ConnectorId { get; }
		public Type[] ResolverTypes { get; }
	}
}
