namespace CaldaTro.Common.Interop
{
	/// <summary>
	/// A Prolog term being built: an atom, an integer, a text, or a function whose arguments
	/// (numbered from 1) are terms of their own.
	/// </summary>
	public interface IReftypeStructureWrapper
	{
		bool PutAtom(string value);
		bool PutFunction(string value, int argumentCount);
		IReftypeStructureWrapper GetFunctionArgument(int argIndex);
		bool PutInt(int value);
		bool PutText(string value);
		string ToPrologString();
	}
}
