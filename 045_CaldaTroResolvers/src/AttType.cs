namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers of the same types.
	/// </summary>
	internal enum AttType
	{
		IMAGE = CaldaTro.Common.eDBType.IMAGE,
		BLOB = CaldaTro.Common.eDBType.BLOB,
	}
}
