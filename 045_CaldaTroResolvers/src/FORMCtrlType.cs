namespace CaldaTro.Resolvers
{
	/// <summary>
	/// ControlType of a form table's HTML control; values in declaration order.
	/// </summary>
	internal enum FORMCtrlType
	{
		HTML,
	}
}
