/*
 * Undoable operation on pattern elements: Execute applies it, Unexecute reverses it.
 */
namespace Jalnora.Packages.Patterns.Objects
{
	public interface IOperation
	{
		PatternInstanceElement GetChangeRoot();
		void Execute();
		void Unexecute();
	}
}
