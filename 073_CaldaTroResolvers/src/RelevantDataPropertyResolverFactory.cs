/*
 * Maps each relevant-data property name to its resolver and supplies the context resolver. The
 * constructor fills the base class's m_BasicResolvers table and adds a custom default resolver for
 * the custom-type property. It then sets m_ContextResolver. RelevantDataDefinitionLoader holds one
 * static instance and passes it to every SetResolvers call, so each property name registered here
 * needs a matching definition there.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using Jalnora.Common.Resources;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Expressions;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	public sealed class RelevantDataPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// This class encapsulate all the resolvers.
		/// </summary>
		public RelevantDataPropertyResolverFactory() : base()
		{
			// This class extends the basic type resolvers.

			////////////////////////////////////////
			// Common

			m_BasicResolvers.Add(PropertiesRelevantData.Guid_PROPERTY, new RelevantDataGuidResolver());

			m_BasicResolvers.Add(PropertiesRelevantData.Id_PROPERTY, new RelevantDataIdResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.Name_PROPERTY, new RelevantDataNameResolver());

			// The custom-type property is the only one that has an entry in
			// m_CustomDefaultResolver as well as in m_BasicResolvers.
			m_CustomDefaultResolver.Add(PropertiesRelevantData.ATTCUSTOMTYPE_PROPERTY, new AttCustomTypeDefaultResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.ATTCUSTOMTYPE_PROPERTY, new RelevantDataATTCUSTOMTYPEResolver());

			m_BasicResolvers.Add(PropertiesRelevantData.PWFAttIsParameter_PROPERTY, new RelevantDataPWFAttIsParameterResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.PWFAttParamAccess_PROPERTY, new RelevantDataPWFAttParamAccessResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.Length_PROPERTY, new RelevantDataLengthResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.PWFAttInitValue_PROPERTY, new RelevantDataPWFAttInitValueResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.PWFAttConst_PROPERTY, new RelevantDataPWFAttConstResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.PWFAttDim_PROPERTY, new RelevantDataPWFAttDimResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.Decimals_PROPERTY, new RelevantDataDecimalsResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.Signed_PROPERTY, new RelevantDataSignedResolver());
			m_BasicResolvers.Add(PropertiesRelevantData.PWFOnDataChange_PROPERTY, new RelevantDataPWFOnDataChangeResolver());
			

			///////////////////////////////////////////
			// Context  solver implementation
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		/// <summary>
		/// Context resolver whose only dependency is the use-case diagram node's TaskType property;
		/// the role and role-document factories each declare the same private nested class.
		/// </summary>
		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = { PropertiesUseCaseDiagramNode.TaskType };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

		}
	}
}
