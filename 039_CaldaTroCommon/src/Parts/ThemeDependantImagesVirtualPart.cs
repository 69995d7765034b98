/*
 * Declares a virtual images part of a KBObject, registered through its part descriptor. The
 * constructor passes the GUID from the class's Guid attribute to the base.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts
{
	[Guid("1F416A02-4F0B-44b2-9521-369E718AD36B")]
	[KBObjectPartDescriptor("ThemeDependantVirtualPart",
		"CaldaTro.Common.Resources.Images, LocalizableImagePart", Description = "Images")]
	public class ThemeDependantImagesVirtualPart : VirtualKBObjectPart
	{
		public ThemeDependantImagesVirtualPart(KBObject kbObject)
			: base(kbObject, typeof(ThemeDependantImagesVirtualPart).GUID)
		{
		}
	}
}
