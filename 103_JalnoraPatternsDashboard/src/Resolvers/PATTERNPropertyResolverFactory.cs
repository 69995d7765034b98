/*
 * Registers one resolver for each Dashboard instance property under the names
 * PATTERNDefinitionLoader passes to SetResolvers; the loader holds a single static instance of
 * this factory.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.Dashboard.Resolvers
{
	/// <summary>
	/// Maps each property of the Dashboard instance (PATTERNDefinitionLoader) to its resolver.
	/// </summary>
	public sealed class PATTERNPropertyResolverFactory : ResolverFactoryBase
	{
		public PATTERNPropertyResolverFactory()
		{
			// Each key must match a property name in the loader exactly, including the lowercase
			// "caption".
			m_BasicResolvers.Add("IsMain", new PATTERNIsMainResolver());
			m_BasicResolvers.Add("Signatures", new PATTERNSignaturesResolver());
			m_BasicResolvers.Add("IsPrompt", new PATTERNIsPromptResolver());
			m_BasicResolvers.Add("IsUserPrompt", new PATTERNIsUserPromptResolver());
			m_BasicResolvers.Add("PMPTAssocTable", new PATTERNPMPTAssocTableResolver());
			m_BasicResolvers.Add("caption", new PATTERNcaptionResolver());
		}
	}
}
