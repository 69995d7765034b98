/*
 * Extends the part provider with display text and a System.Drawing icon for an existing part
 * instance.
 */
using Jalnora.Architecture.Common.Objects;
using System.Drawing;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IObjectPartTypeProvider2 : IObjectPartTypeProvider
	{
		string GetPartName(KBObjectPart part);
		string GetPartDescription(KBObjectPart part);
		Icon GetPartIcon(KBObjectPart part);
	}
}
