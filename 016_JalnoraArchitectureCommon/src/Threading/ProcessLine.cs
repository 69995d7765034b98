namespace Jalnora.Architecture.Common.Threading
{
	/// <summary>
	/// Call back to do custom processing when a line is read in a process
	/// </summary>
    public delegate bool ProcessLine(string text);
}
