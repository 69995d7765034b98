/*
 * Maps object type GUIDs to the configuration that decides which objects a build of that type
 * covers. Any type without a registered configuration falls back to a shared default that builds
 * only the requested object. A type counts as buildable if it is specifiable or has a registered
 * configuration. Registration and lookup both lock the dictionary's SyncRoot.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Commands
{
	public static class BuildConfiguration
	{
		private static Dictionary<Guid, ITypeBuildConfiguration> m_CustomBuildConfigurations = new Dictionary<Guid, ITypeBuildConfiguration>();

		public static bool IsBuildable(KBObject kbObject)
		{
			if (kbObject == null)
				throw new ArgumentNullException("kbObject");

			return (IsBuildable(kbObject.Type));
		}

		public static bool IsBuildable(Guid type)
		{
			if (KBObjectHelper.IsSpecifiable(type))
				return true;
			return (m_CustomBuildConfigurations.ContainsKey(type));
		}

		public static void AddBuildConfiguration(Guid type, ITypeBuildConfiguration buildConfiguration)
		{
			if (buildConfiguration == null)
				throw new ArgumentNullException("buildConfiguration");

			lock(((System.Collections.ICollection)m_CustomBuildConfigurations).SyncRoot)
			{
				// Registering a type again replaces the earlier configuration.
				m_CustomBuildConfigurations[type] = buildConfiguration;
				// Multi-object configurations also mark the type as a multi-object class, except
				// for WorkWithDevices and SDPanel.
				if (buildConfiguration is IMultiObjectTypeBuildConfiguration && type != ObjClass.WorkWithDevices && type != ObjClass.SDPanel)
					ObjClass.AddMultiObjectClass(type);
			}
		}

		public static ITypeBuildConfiguration GetBuildConfiguration(Guid type)
		{
			ITypeBuildConfiguration configuration;
			lock (((System.Collections.ICollection)m_CustomBuildConfigurations).SyncRoot)
			{
				if(m_CustomBuildConfigurations.TryGetValue(type, out configuration))
				{
					return configuration;

				}
			}
			// Unregistered types get the shared default, so the result is never null.
			return DefaultTypeBuildConfiguration.Default;
		}
	}

	internal class DefaultTypeBuildConfiguration : ITypeBuildConfiguration
	{
		public static readonly DefaultTypeBuildConfiguration Default = new DefaultTypeBuildConfiguration();

		public List<EntityKey> ObjectsToBuild(EntityKey from, DevelopmentWorkingSet modelSet, BuildOptions options)
		{
			// Ignores the working set and options and returns a new one-item list holding only the
			// given key.
			return new List<EntityKey>() { from };
		}
	}
}
