/*
 * Declares one conversion that builds a KBObject in a given KBModel from a named XML source.
 */
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Services
{
	public interface IExternalObjectConverter
	{
		KBObject ConvertFrom90(KBModel model, string xmlName);
	}
}
