/*
 * Lets a model part be cloned into another KBModelPart that the caller supplies.
 */
namespace Jalnora.Architecture.Common.Objects
{
	public interface IKBModelPart
	{
		void CloneTo(KBModelPart kbModelPart);
	}
}
