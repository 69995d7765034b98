/*
 * Delta operation with a location text, adaptable to another pattern instance and checkable before
 * it runs.
 */
namespace Jalnora.Packages.Patterns.Objects
{
	public interface IDeltaOperation : IOperation
	{
		string Location
		{
			get;
		}
		IDeltaOperation AdaptTo(PatternBase instance);
		bool IsSafeToExecute();
	}
}
