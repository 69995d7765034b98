/*
 * Entity type registered under the descriptor name "CustomThemeElement"; its type identity comes
 * from the class Guid, and only assembly code can construct it.
 */
using System;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using System.Runtime.InteropServices;
using CaldaTro.Common;

namespace CaldaTro.Common.Entities
{
	[KBEntityDescriptor("CustomThemeElement")]
	[Guid("D69A02F4-64FC-4548-B33F-434F0A899AD2")]
	public class CustomThemeStyleEntity : Entity
	{
		internal CustomThemeStyleEntity(KBModel model)
			: base(model, typeof(CustomThemeStyleEntity).GUID)
		{}
	}
}
