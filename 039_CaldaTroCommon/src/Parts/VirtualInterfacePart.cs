/*
 * Declares a virtual KB object part whose part type Guid is the Guid attribute on its own class,
 * described as the module interface part.
 */
using System;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts
{
	[System.Runtime.InteropServices.Guid("11258260-9915-499A-B785-83CC92FEB254")]
	[KBObjectPartDescriptor("ModuleInterface", "CaldaTro.Common.Resources.Images, InterfacePart", typeof(Images), Description = "Interface")]
	public class VirtualInterfacePart : VirtualKBObjectPart
	{
		public VirtualInterfacePart(KBObject kbObject)
			: base(kbObject, typeof(VirtualInterfacePart).GUID)
		{
		}
	}
}
