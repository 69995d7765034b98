/*
 * Looks up icons for object classes and part types, by name or by Guid, through the package
 * manager's descriptors. Each public overload returns null when no manager exists. The private
 * overloads return null when the lookup yields no descriptor, so callers receive either an icon or
 * null.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public abstract class IconProvider
	{
		static public Icon GetKBObjectIcon(string objClassName)
		{
			if (PackageManager.Manager != null)
				return GetKBObjectIcon(PackageManager.Manager.GetKBObjectDescriptor(objClassName));
			return null;
		}
		static public Icon GetKBObjectIcon(Guid objClass)
		{
			if (PackageManager.Manager != null)
				return GetKBObjectIcon(PackageManager.Manager.GetKBObjectDescriptor(objClass));
			return null;
		}
		static public Icon GetKBObjectPartIcon(string partTypeName)
		{
			if (PackageManager.Manager != null)
				return GetKBObjectPartIcon(PackageManager.Manager.GetKBObjectPartDescriptor(partTypeName));
			return null;
		}
		static public Icon GetKBObjectPartIcon(Guid partType)
		{
			if (PackageManager.Manager != null)
				return GetKBObjectPartIcon(PackageManager.Manager.GetKBObjectPartDescriptor(partType));
			return null;
		}

		static private Icon GetKBObjectIcon(KBObjectDescriptor kbod)
		{
			if (kbod != null)
				return kbod.Icon;
			return null;
		}
		static private Icon GetKBObjectPartIcon(KBObjectPartDescriptor kbopd)
		{
			if (kbopd != null)
				return kbopd.Icon;
			return null;

		}
	}
}
