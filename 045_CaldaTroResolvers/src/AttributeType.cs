namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers.
	/// </summary>
	internal enum AttributeType
	{
		Char = CaldaTro.Common.eDBType.CHARACTER,
		VarChar = CaldaTro.Common.eDBType.VARCHAR,
	}
}
