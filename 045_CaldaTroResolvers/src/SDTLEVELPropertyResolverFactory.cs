/*
 * Builds the per-property resolver tables for SDTLEVEL, keyed by property name. Each key gets a
 * basic resolver, and some also get custom default, valid, read-only or after-set handlers from
 * other libraries. The constructor fills the inherited dictionaries once. It then sets the context
 * resolver, whose dependencies are the two context values read by the AttCollection read-only
 * check.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region Resolver Factory

	public sealed class SDTLEVELPropertyResolverFactory : ResolverFactoryBase
	{
		public SDTLEVELPropertyResolverFactory()
		{
			#region Custom resolvers

			/* SDTLEVEL/Name MCL AND A */
			m_BasicResolvers.Add("Name", new SDTLEVELNameResolver());
			// After a Name is set, ObjectNameAfterSetHandler runs; it is the only after-set
			// handler registered here.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());


			/* SDTLEVEL/Description MCL AND A */

			m_CustomDefaultResolver.Add("Description", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new SDTLEVELDescriptionResolver());


			/* SDTLEVEL/OBJ_TYPE MCL AND A */
			m_BasicResolvers.Add("OBJ_TYPE", new SDTLEVELOBJ_TYPEResolver());


			/* SDTLEVEL/AttCollection MCL AND A */
			m_BasicResolvers.Add("AttCollection", new SDTLEVELAttCollectionResolver());
			// AttCollection carries three custom resolvers for default, valid and read-only,
			// alongside the basic resolver's own versions of those same rules.
			m_CustomDefaultResolver.Add("AttCollection", new AttCollectionDefaultResolver());
			m_CustomValidResolver.Add("AttCollection", new AttCollectionValidResolver());
			m_CustomReadOnlyResolver.Add("AttCollection", new AttCollectionReadonlyResolver());


			/* SDTLEVEL/idCollectionItemName MCL AND A */
			m_BasicResolvers.Add("idCollectionItemName", new SDTLEVELidCollectionItemNameResolver());
			m_CustomDefaultResolver.Add("idCollectionItemName", new SdtCollectionItemNameDefaultResolver());


			/* SDTLEVEL/XML Information/idXmlName MCL AND A */
			m_BasicResolvers.Add("idXmlName", new SDTLEVELidXmlNameResolver());


			/* SDTLEVEL/XML Information/idXmlNamespace MCL AND A */
			m_BasicResolvers.Add("idXmlNamespace", new SDTLEVELidXmlNamespaceResolver());


			/* SDTLEVEL/XML Information/idWRAPPEDCOLLECTION MCL AND A */
			m_BasicResolvers.Add("idWRAPPEDCOLLECTION", new SDTLEVELidWRAPPEDCOLLECTIONResolver());


			/* SDTLEVEL/XML Information/idXmlInclude MCL AND A */
			m_CustomDefaultResolver.Add("idXmlInclude", new XmlNullSerializationDefaultResolver());
			m_BasicResolvers.Add("idXmlInclude", new SDTLEVELidXmlIncludeResolver());


			#region Json

			/* SDTLEVEL/Json Information/idJsonName MCL AND A */
			m_BasicResolvers.Add("idJsonName", new SDTLEVELidJsonNameResolver());

			#endregion Json

            #endregion Custom resolvers


			// Set last; the definition loader reads it through GetContextResolver before adding
			// any property.
			m_ContextResolver = new SDTLEVELContextResolver();
		}

		private class SDTLEVELContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies =
				{ 
					"AttEditReadonly",
					"IsStandardVariable",
				};

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
	#endregion Resolver Factory
}
