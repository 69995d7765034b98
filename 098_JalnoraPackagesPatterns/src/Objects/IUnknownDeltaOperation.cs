namespace Jalnora.Packages.Patterns.Objects
{
	/// <summary>
	/// A change of unknown kind: it is recorded and shown, but never replayed.
	/// </summary>
	internal interface IUnknownDeltaOperation : IDeltaOperation, IOperation
	{
		PatternInstanceElement Element
		{
			get;
		}
		string ComponentKey
		{
			get;
		}
		object OldValue
		{
			get;
		}
		object NewValue
		{
			get;
		}
	}
}
