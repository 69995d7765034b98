using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Context resolver of a definition: hands out the shared design and runtime contexts.
	/// Derived resolvers list the properties whose change must evaluate the rules again.
	/// </summary>
	public class ContextResolverBase : IContextResolver
	{
		public IContext Context
		{
			get { return ContextManager.Instance; }
		}

		public IContext RuntimeContext
		{
			get { return ContextManager.RuntimeInstance; }
		}

		public virtual string[] GetDependencies()
		{
			return null;
		}
	}
}
