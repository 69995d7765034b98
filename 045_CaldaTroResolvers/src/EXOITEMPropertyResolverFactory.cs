/*
 * Resolver factory whose constructor stores a plain ContextResolverBase in the inherited context
 * resolver field.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
   public sealed class EXOITEMPropertyResolverFactory : ResolverFactoryBase
   {
      public EXOITEMPropertyResolverFactory()
      {
         m_ContextResolver = new ContextResolverBase();
      }

   }

}
