/*
 * Holds the four Operator property resolvers and the factory that registers them by property name.
 * ResolversTrigger, PWFPrcId and PWFTaskDsc implement IsVisible returning false for any property
 * bag; PWFTaskName only supplies a default. PWFPrcId, PWFTaskName and PWFTaskDsc return true from
 * GetDefaultValue with a fixed value, without reading the bag.
 */
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class OperatorResolversTriggerResolver : OperatorResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{		
		public Boolean IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class OperatorPWFPrcIdResolver : OperatorResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			// Boxed as Int32 so that the object's runtime type matches the System.Int32 property
			// type the loader declares.
			value=(Int32)(0);
			return true;
		}
		public Boolean IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Implements no IVisibleResolver, so unlike its siblings this class does not report
	/// PWFTaskName as invisible.
	/// </summary>
	internal sealed class OperatorPWFTaskNameResolver : OperatorResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value=(string)("");
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class OperatorPWFTaskDscResolver : OperatorResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value=(string)("");
			return true;
		}
		public Boolean IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	public sealed class OperatorPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{
      public OperatorPropertyResolverFactory()
		{
			m_BasicResolvers.Add("ResolversTrigger", new OperatorResolversTriggerResolver());			
			m_BasicResolvers.Add("PWFPrcId", new OperatorPWFPrcIdResolver());			
			m_BasicResolvers.Add("PWFTaskName", new OperatorPWFTaskNameResolver());			
			m_BasicResolvers.Add("PWFTaskDsc", new OperatorPWFTaskDscResolver());
			// The context resolver depends on PWFTaskType, which is none of the four names
			// registered here.
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new string[] { "PWFTaskType" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
