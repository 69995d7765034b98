/*
 * Maps each MNU property name to its resolvers. m_BasicResolvers receives one resolver per
 * property, and m_CustomDefaultResolver adds defaults for Description and AppGenerator.
 * m_AfterSetHandlersResolver adds a handler for Name. The constructor also installs a nested
 * context resolver whose dependency list names the context values that the MNU resolvers read.
 */
using System.Resources;
using System.ComponentModel;
using System.Diagnostics; // Localizacion

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common;

namespace CaldaTro.Resolvers
{
  public sealed class MNUPropertyResolverFactory : ResolverFactoryBase
	{
        private class MNUContextResolver : ContextResolverBase
		{
      /// <summary>
      /// These three names are the context keys read through TypedCompareFromContext: ObjIsStyle
      /// and WEB_COMP by MNUIsMainResolver, and CALL_PROTOCOL by MNUAppLocationResolver.
      /// </summary>
      private string[] m_Dependencies = { "ObjIsStyle", "WEB_COMP", "CALL_PROTOCOL" }; 
			
      public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}	
		

    public MNUPropertyResolverFactory()
		{

      m_BasicResolvers.Add("Name", new MNUNameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());	// In readonly properties does not trigger ValueXXX events
	
      // Description has both a custom default resolver and a basic resolver registered under the
      // same key.
      m_CustomDefaultResolver.Add("Description", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
      m_BasicResolvers.Add("Description", new MNUDescriptionResolver());

      m_BasicResolvers.Add("Key", new MNUKeyResolver());

      m_BasicResolvers.Add("Folder", new MNUFolderResolver());

      m_BasicResolvers.Add("IsMain", new MNUIsMainResolver());

      m_BasicResolvers.Add("OBJECT_METADATA", new MNUOBJECT_METADATAResolver());

      m_BasicResolvers.Add("DKL_DIAGRAM", new MNUDKL_DIAGRAMResolver());

      m_BasicResolvers.Add("AppTitle", new MNUAppTitleResolver());

      m_BasicResolvers.Add("AppIcon", new MNUAppIconResolver());

      m_BasicResolvers.Add("AppLocation", new MNUAppLocationResolver());

      m_BasicResolvers.Add("AppGenerator", new MNUAppGeneratorResolver());
      m_CustomDefaultResolver.Add("AppGenerator", new ObjectGeneratorDefaultResolver());

	    m_ContextResolver = new MNUPropertyResolverFactory.MNUContextResolver();    			
        }
	}
}
