namespace CaldaTro.Resolvers
{
	/// <summary>
	/// GxObjClass of a grid's object; values in declaration order.
	/// </summary>
	internal enum GxObjClass
	{
		Table,
	}
}
