/*
 * Sets up the "Folder" property, which holds an object's parent, for all object types.
 * DefineProperty reuses an existing definition or creates one, configures it once, and registers a
 * new one only after configuring it. ValidParentTypes supplies the parent kinds passed to the
 * hierarchy settings.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Modules
{
	static class ParentReference
	{
		private const string PROP_INITIALIZED = "KBOBJECT_PARENT_PROP_INITIALIZED";

		/// <summary>
		/// The definition of the property is defined once for all the KBObject types because it's the
		/// same behaviour thoughout all types (ValidParentTypes is hierarchy root for all the KBObject types).
		/// </summary>
		public static void DefineProperty(PropertiesDefinition propDefinition)
		{
			bool isNew = false;
			PropDefinition propDef = propDefinition.GetPropDefinition("Folder");
			if (propDef == null)
			{
				propDef = new PropDefinition("Folder", typeof(KBObjectReference), "General");
				isNew = true;
			}

			// The PROP_INITIALIZED flag makes repeated calls on the same definition add the
			// resolvers, flags and settings only once.
			if (propDef.HasFlag(PROP_INITIALIZED) == false)
			{
				propDef.AddFlag(PROP_INITIALIZED, "true");
				

				
				propDef.DisplayName=Jalnora.Architecture.Common.Resources.Messages.ModuleOrFolder;

				propDef.Resolvers.Add(new ParentAfterSetHandler());
				propDef.Resolvers.Add(new ParentApplyResolver());
				propDef.Resolvers.Add(new ParentDefaultResolver());
				propDef.Resolvers.Add(new ParentReadOnlyResolver());
				propDef.Resolvers.Add(new ParentVisibleResolver());

				//No import / export but set again to maintain compatibility with prirorio.
				propDef.AddFlag("FlagExport", "false");
				propDef.AddFlag("FlagImport", "false");
				propDef.AddFlag("FlagDisplayName", Jalnora.Architecture.Common.Resources.Messages.ModuleOrFolder);
				
				// Parent types come from the type that is current when this runs: modules, plus
				// folders unless its descriptor sets NoFolder.
				KBObjectReferenceSettingsAttribute settings = KBObjectReferenceSettingsAttribute.SettingsForHierarchy(
					ValidParentTypes(KBObject.CurrentType.Get()), "Folder");
				
				if (Jalnora.Architecture.Common.Modules.ObjectModuleHelper.OnlyRootModule(KBObject.CurrentType.Get()))
							settings.ShowOnlyRootModule = true;
				

				propDef.Attributes = new Attribute[] { settings };
			}

			if (isNew)
				propDefinition.Add(propDef);
		}

		private static IEnumerable<Guid> ValidParentTypes(Guid type)
		{
			// Types that do not use modules yield no parent types. The sequence is lazy, so the
			// descriptor is read only when it is enumerated.
			if (ObjectModuleHelper.UsesModule(type))
			{
				yield return KBObjectClasses.Module;

				KBObjectDescriptor descriptor = Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor.Get(type);
				if ((descriptor.Flags & ObjectTypeFlags.NoFolder) == 0)
					yield return KBObjectClasses.Folder;
			}
		}
	}
}
