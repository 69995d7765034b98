/*
 * Resolves the simulator SDK property: its default is "Latest", it is hidden when IOS compares
 * equal to false, and it applies only when EXEC_TYPE compares equal to "SimMac", matching the
 * device resolver's checks without a value list or validation.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Objects.References;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SMARTDEVICEidIOS_EXEC_SIM_SDKResolver : SMARTDEVICEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Latest";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IOS", false) == CompareResult.Equals)
			{
				return false;
			}

			return true;
		}

        public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "EXEC_TYPE", "SimMac") == CompareResult.Equals)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Names the two properties that IsVisible and IsApplicable read.
		/// </summary>
		static string[] m_dependencies = new string[] { "IOS", "EXEC_TYPE" };
	}
}
