/*
 * Answers module-related questions about KB object types by reading the ModuleAssociation flags
 * from each type's descriptor. Overloads taking a KBObject or a Guid resolve the flags and defer
 * to the overload taking flags, where the bit tests live. GetModuleAssociation expects a
 * registered descriptor, while the Guid-based predicates return false for an unknown type. Other
 * members derive name qualification, visibility defaults and parent validity from the same flags.
 */
using System;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Modules
{
	public static class ObjectModuleHelper
	{
		public static ModuleAssociation GetModuleAssociation(KBObject kbObject)
		{
			return GetModuleAssociation(kbObject.Type);
		}

		public static ModuleAssociation GetModuleAssociation(Guid type)
		{
			// The descriptor is dereferenced directly; use TryGetModuleAssociation when the type
			// may not be registered.
			return KBObjectDescriptor.Get(type).ModuleAssociation;
		}

		public static ModuleAssociation? TryGetModuleAssociation(Guid type)
		{
			KBObjectDescriptor d = KBObjectDescriptor.Get(type);
			if (d != null)
			{
				return d.ModuleAssociation;
			}
			return null;
		}

		public static bool UsesModule(KBObject kbObject)
		{
			return UsesModule(kbObject.Type);
		}

		public static bool UsesModule(Guid type)
		{
			ModuleAssociation? ma = TryGetModuleAssociation(type);
			return ma != null && UsesModule(ma.Value);
		}

		public static bool UsesModule(ModuleAssociation behavior)
		{
			// True when the NoModule bit is clear, whatever other bits are set.
			return (behavior & ModuleAssociation.NoModule) == 0;
		}

		public static bool IsGlobal(Guid type)
		{
			ModuleAssociation? ma = TryGetModuleAssociation(type);
			return ma != null && IsGlobal(ma.Value);
		}

		public static bool IsGlobal(ModuleAssociation behavior)
		{
			// True only when the GlobalName bit is set.
			return (behavior & ModuleAssociation.GlobalName) == ModuleAssociation.GlobalName;
		}

		public static bool OnlyRootModule(KBObject kbObject)
		{
			//KBObject nuevo, no puede usar el overload de OnlyRootModule(Guid).
			//Lo que hago en este caso es usar el KBObjectType para buscar el ModellAssociation.
			if (kbObject.Key == null)
			{
				// Looked up by the CLR class name of the object rather than by type Guid; an
				// unknown name yields false.
				KBObjectDescriptor d = KBObjectDescriptor.Get(kbObject.GetType().Name);
				if (d == null)
				{
					return false;
				}
				return OnlyRootModule(d.ModuleAssociation);
			}
			return OnlyRootModule(kbObject.Type);
		}

		public static bool OnlyRootModule(Guid type)
		{
			ModuleAssociation? ma = TryGetModuleAssociation(type);
			return ma != null && OnlyRootModule(ma.Value);
		}

		public static bool OnlyRootModule(ModuleAssociation behavior)
		{
			return (behavior & ModuleAssociation.OnlyRootModule) == ModuleAssociation.OnlyRootModule;
		}

		public static bool TryUsesModule(Guid type)
		{
			ModuleAssociation? ma = TryGetModuleAssociation(type);
			return ma != null && UsesModule(ma.Value);
		}

		public static bool UsesGlobalName(KBObject kbObject)
		{
			if (kbObject == null)
			{
				throw new ArgumentNullException("kbObject");
			}
			return UsesGlobalName(GetModuleAssociation(kbObject));
		}

		public static bool UsesGlobalName(Guid type)
		{
			ModuleAssociation? ma = TryGetModuleAssociation(type);
			return ma != null && UsesGlobalName(ma.Value);
		}

		public static bool UsesGlobalName(ModuleAssociation behavior)
		{
			// Example: flags with NoModule set give true; flags with only OnlyRootModule set also
			// give true; flags with neither give false.
			return !UsesModule(behavior) || OnlyRootModule(behavior);
		}

		public static string SignificantQualifiedName(KBObject kbObject)
		{
			if (kbObject == null)
			{
				throw new ArgumentNullException("kbObject");
			}
			return new QualifiedName(kbObject.Module, kbObject.GetSignificantName()).ToString();
		}

		public static bool HasObjectVisibilityProperty(KBObject kbObject)
		{
			if (kbObject == null)
			{
				throw new ArgumentNullException("kbObject");
			}
			// The root module itself never has the visibility property.
			if (kbObject.Type == KBObjectClasses.Module && kbObject.Guid == Module.ROOT_GUID)
			{
				return false;
			}
			ModuleAssociation behavior = GetModuleAssociation(kbObject);
			// Only objects that use modules and are not restricted to the root module have it.
			return (behavior & (ModuleAssociation.NoModule | ModuleAssociation.OnlyRootModule)) == 0;
		}

		public static bool IsObjectVisibilityReadonly(KBObject kbObject)
		{
			if (kbObject == null)
			{
				throw new ArgumentNullException("kbObject");
			}
			ModuleAssociation behavior = GetModuleAssociation(kbObject);
			// The Inherited bit makes the visibility read-only.
			return (behavior & ModuleAssociation.Inherited) != 0;
		}

		public static ObjectVisibility ObjectVisibilityDefault(KBObject kbObject)
		{
			KBObject parent = kbObject.Parent;
			if (parent != null)
			{
				// Takes over the parent's ObjectVisibility value, and the cast expects that
				// property to hold an ObjectVisibility; without a parent the default is Public.
				return (ObjectVisibility)parent.GetProperty("ObjectVisibility").Value;
			}
			return ObjectVisibility.Public;
		}

		public static bool IsValidParent(Guid type, Guid parentType)
		{
			// Two types with no descriptor both count as not using modules, so they pass.
			return
				type == parentType ||
				ObjectModuleHelper.UsesModule(type) == ObjectModuleHelper.UsesModule(parentType);
		}
		
		internal static string FullyQualifiedName(KBObject kbObject)
		{
			if (kbObject == null)
			{
				throw new ArgumentNullException("kbObject");
			}
			if (kbObject.Module == null)
			{
				// Without a module, the bare name serves as the fully qualified name.
				return kbObject.Name;
			}
			return kbObject.Module.GetFullyQualifiedName(kbObject);
		}

		public static bool IsRootModule(KBObject kbObject)
		{
			return kbObject.Guid == Module.ROOT_GUID;
		}
	}
}
