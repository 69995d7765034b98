/*
 * Describes pattern instances as multi-object types to the build process. Building a key builds
 * only that key, and the components of an instance are its generated objects.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Commands;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Engine
{
	internal class InstanceSpecifier : IMultiObjectTypeBuildConfiguration
	{
		readonly PatternDefinition m_Definition;

		public InstanceSpecifier(PatternDefinition definition)
		{
			m_Definition = definition;
		}

		public List<Jalnora.Udm.Framework.EntityKey> ObjectsToBuild(Jalnora.Udm.Framework.EntityKey key, Jalnora.Architecture.Common.Objects.DevelopmentWorkingSet modelSet, CaldaTro.Common.Commands.BuildOptions options)
		{
			// Options and working set are not consulted; the result always holds exactly the given
			// key.
			return new List<EntityKey>() { key };
		}

		public List<KBObject> ObjectComponents(Jalnora.Architecture.Common.Objects.KBObject multiObject)
		{
			// Any argument that is not a PatternInstance throws ArgumentNullException, including a
			// non-null object of another type.
			if ((multiObject as PatternInstance) == null)
				throw new ArgumentNullException("multiObject");

			PatternInstance pi = (PatternInstance)multiObject;

			// Returns a new list built from the instance's generated objects at call time.
			return new List<KBObject>(pi.GeneratedObjects);
		}
	}
}
