/*
 * Declares resolvers for end-event properties. Each derives from EventResourceResolverBase, which
 * lazily creates one ResourceManager shared by all of them. Some add a fixed default through
 * IDefaultResolver or hide their property through IVisibleResolver. Every GetDependencies here
 * returns null.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal class EventResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance serves every subclass. It stays null until the first
		/// GetResourceManager call.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		System.Resources.ResourceManager IResourceManagerResolver.GetResourceManager()
		{
			// The manager is created on first use only. Later calls return the same object,
			// whichever subclass asks.
			if(m_ResourceManager == null)
			{
				// The base name "CaldaTro.Resolvers.Resources" is looked up in the assembly of the
				// runtime subclass.
				m_ResourceManager	=	new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class EventResolversTriggerResolver :	EventResourceResolverBase, 			
			IVisibleResolver		
	{	
		/// <summary>
		/// Returns false whatever the property bag holds, so the property is hidden in every case.
		/// </summary>
		bool IVisibleResolver.IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}


		string[]  IResolver.GetDependencies()
		{	return null;
		}
	}

	internal sealed class EventPWFPrcIdResolver :	EventResourceResolverBase, 			
			IDefaultResolver, 
			IVisibleResolver		
	{	
		/// <summary>
		/// Always supplies 0 and returns true along with it. The bag is not consulted.
		/// </summary>
		bool IDefaultResolver.GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		bool IVisibleResolver.IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}


		string[]  IResolver.GetDependencies()
		{	return null;
		}
	}

	internal sealed class EventPWFTaskNameResolver :	EventResourceResolverBase, 			
			IDefaultResolver		
	{	
		bool IDefaultResolver.GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}


		string[]  IResolver.GetDependencies()
		{	return null;
		}
	}

	internal sealed class EventPWFTaskDscResolver :	EventResourceResolverBase, 			
			IDefaultResolver,
			IVisibleResolver		
	{	
		bool IDefaultResolver.GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		bool IVisibleResolver.IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}


		string[]  IResolver.GetDependencies()
		{	return null;
		}
	}

	/// <summary>
	/// Implements neither IDefaultResolver nor IVisibleResolver, and its GetDependencies is a
	/// public method rather than an explicit IResolver implementation.
	/// </summary>
	internal sealed class EventPWFEventTriggerResolver :	EventResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EventPWFTaskRolesResolver :	EventResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EventPWFEventIsThrowResolver :	EventResourceResolverBase, 			
			IDefaultResolver		
	{	
		bool IDefaultResolver.GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}


		string[]  IResolver.GetDependencies()
		{	return null;
		}
	}

	internal sealed class EventPWFEventInterruptsResolver :	EventResourceResolverBase, 			
			IDefaultResolver		
	{	
		bool IDefaultResolver.GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}


		string[]  IResolver.GetDependencies()
		{	return null;
		}
	}

	internal sealed class EventPWFEventErrorCodeResolver :	EventResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}
}
