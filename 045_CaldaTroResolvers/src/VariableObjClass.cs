namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The classes of variable the KB format resolver hides Text for, as it compares AttType (the
	/// eDBType numbers) with them: an object is GXOBJECT, an image IMAGE; HyperText, which no
	/// eDBType names, takes the first number in declaration order.
	/// </summary>
	internal enum VariableObjClass
	{
		HyperText = 0,
		Object = CaldaTro.Common.eDBType.GXOBJECT,
		Image = CaldaTro.Common.eDBType.IMAGE,
	}
}
