/*
 * Hides a property that applies to design models, and lists RemoteVersion and ModelType as the
 * properties its checks read.
 */
using System;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELDisconnectFromServerResolver:MODELResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The trailing && false makes the result false whatever TypedCompare returns for
			// RemoteVersion.
			return TypedCompare(propertyBag, "RemoteVersion", String.Empty) == 0 &&
				false;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return Compare(propertyBag, "ModelType", "Design") == 0;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		
		private static string[] m_dependencies = new string[]
		{
			"RemoteVersion",
			"ModelType"
		};
	}
}
