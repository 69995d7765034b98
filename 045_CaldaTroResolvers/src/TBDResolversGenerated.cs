/*
 * Defines the resolvers and factory for TBD objects: a shared lazily created resource manager
 * base, a name validator, a description resolver that depends on Name, and four resolvers that
 * hide the TBD-specific properties. TBDPropertyResolverFactory registers each of these under its
 * property name, with Name also getting an after-set handler and Description a shared default
 * resolver.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Objects;
namespace CaldaTro.Resolvers
{
	#region TBD resolvers
	/// <summary>
	/// Base for every TBD resolver, giving them one resource manager for this assembly's
	/// "CaldaTro.Resolvers.Resources" resources.
	/// </summary>
	internal class TBDResourceResolverBase: CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		#region IResourceManagerResolver implementation

		/// <summary>
		/// Static, so a single instance is shared by all subclasses and created on the first
		/// GetResourceManager call.
		/// </summary>
		static private System.Resources.ResourceManager m_ResourceManager=null;
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// GetType() returns the runtime subclass, so the resources are looked up in the
				// assembly that defines that subclass.
				m_ResourceManager = new  System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly );
			}
			return (m_ResourceManager);
		}
		#endregion
	}
 
	internal sealed class TBDNameResolver : TBDResourceResolverBase, IValidResolver
	{
		#region IValidResolver implementation
		/// <summary>
		/// Rejects the value when either comparison reports equality: first against null, then a
		/// typed comparison against the empty string; any other value is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// IsValid = !string.IsNullOrEmpty(value) 
			if (Compare(propertyBag, value, null) == 0)
				return false ;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false ;
			return true ;
		}
		public string[]  GetDependencies ()
		{
			return null ;
		}

		#endregion
	}
 
	internal sealed class TBDDescriptionResolver : TBDResourceResolverBase
	{
		/// <summary>
		/// Static array shared by all instances; GetDependencies returns this same array each time,
		/// so the dependency on Name is declared once.
		/// </summary>
		static string[] m_dependencies = {"Name"} ;
		#region IResolver implementation

		public string[]  GetDependencies ()
		{
			return m_dependencies ;
		}

		#endregion
	}
 
	internal sealed class TBDTBDObjNamespaceResolver : TBDResourceResolverBase, IVisibleResolver
	{
		#region implements IVisibleResolver
		/// <summary>
		/// Always false, so this property is hidden whatever the bag holds; the three resolvers
		/// below behave identically for their own properties.
		/// </summary>
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}

		public string[]  GetDependencies ()
		{
			return null ;
		}

		#endregion
	}
 
	internal sealed class TBDTBDObjTypeResolver : TBDResourceResolverBase, IVisibleResolver
	{
		#region implements IVisibleResolver
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}

		public string[]  GetDependencies ()
		{
			return null ;
		}

		#endregion
	}
 
	internal sealed class TBDTBDExistingObjectResolver : TBDResourceResolverBase, IVisibleResolver
	{
		#region implements IVisibleResolver
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}

		public string[]  GetDependencies ()
		{
			return null ;
		}

		#endregion
	}
 
	internal sealed class TBDTBDIsExternalProgramResolver : TBDResourceResolverBase, IVisibleResolver
	{
		#region implements IVisibleResolver
		public bool  IsVisible (IPropertyBag propertyBag)
		{
			return false ;
		}

		public string[]  GetDependencies ()
		{
			return null ;
		}

		#endregion
	}
	public sealed class TBDPropertyResolverFactory: ResolverFactoryBase
	{
		/// <summary>
		/// Registers six basic resolvers plus Name's after-set handler and Description's default
		/// resolver; keys must match the property names used for TBD definitions.
		/// </summary>
		public TBDPropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name", new TBDNameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler() ) ;
			m_CustomDefaultResolver.Add("Description", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new TBDDescriptionResolver());
			m_BasicResolvers.Add("TBDObjNamespace", new TBDTBDObjNamespaceResolver());
			m_BasicResolvers.Add("TBDObjType", new TBDTBDObjTypeResolver());
			m_BasicResolvers.Add("TBDExistingObject", new TBDTBDExistingObjectResolver());
			m_BasicResolvers.Add("TBDIsExternalProgram", new TBDTBDIsExternalProgramResolver());

			// Same context resolver type as the single-image factory.
			m_ContextResolver = new ContextResolverBase();
		} // TBDPropertyResolverFactory
	}
	#endregion
}
