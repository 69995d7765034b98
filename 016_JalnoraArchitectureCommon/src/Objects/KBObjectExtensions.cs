using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Modules;

namespace Jalnora.Architecture.Common.Objects
{
	public static class KBObjectExtensions
	{
		/// <summary>
		/// Uses ReferenceEquals so an overloaded == on KBObject cannot change the result; it works
		/// on a null receiver.
		/// </summary>
		public static bool IsNull(this KBObject obj)
		{
			return ReferenceEquals(obj, null);
		}

		/// <summary>
		/// The opposite of <see cref="IsNull"/>.
		/// </summary>
		public static bool IsNotNull(this KBObject obj)
		{
			return !ReferenceEquals(obj, null);
		}

		/// <summary>
		/// Whether objects of the type live in modules (see <see cref="ObjectModuleHelper"/>).
		/// </summary>
		public static bool UsesModule(this KBObject obj)
		{
			return ObjectModuleHelper.UsesModule(obj);
		}

		/// <summary>
		/// Whether the object's name is global, not qualified by its module.
		/// </summary>
		public static bool UsesGlobalName(this KBObject obj)
		{
			return ObjectModuleHelper.UsesGlobalName(obj);
		}

		/// <summary>
		/// Whether the object is the root module of its model.
		/// </summary>
		public static bool IsRootModule(this KBObject obj)
		{
			return !ReferenceEquals(obj, null) && ObjectModuleHelper.IsRootModule(obj);
		}

		/// <summary>
		/// The object's name.
		/// </summary>
		public static string GetName(this KBObject obj)
		{
			return obj.Name;
		}

		/// <summary>
		/// The name that tells the object apart: qualified by its module when the type uses
		/// modules, the plain name otherwise.
		/// </summary>
		public static string SignificantQualifiedName(this KBObject obj)
		{
			if (ObjectModuleHelper.UsesGlobalName(obj))
				return obj.Name;
			QualifiedName name = obj.QualifiedName;
			return name != null ? name.ToString() : obj.Name;
		}

		/// <summary>
		/// Whether the object can go into an export file's objects: every type but the internal ones
		/// (neither creatable nor shown), and as the object helper rules (attributes, written in their own
		/// section, indexes, predefined theme classes and the system's prompts are not).
		/// </summary>
		public static bool IsExportableObject(this KBObject obj)
		{
			if (ReferenceEquals(obj, null))
				return false;
			KBObjectDescriptor descriptor = KBObjectDescriptor.Get(obj.Type);
			return (descriptor == null || (descriptor.Flags & ObjectTypeFlags.Internal) != ObjectTypeFlags.Internal)
				&& CaldaTro.Common.Helpers.KBObjectHelper.IsExportableObject(obj);
		}
	}
}
