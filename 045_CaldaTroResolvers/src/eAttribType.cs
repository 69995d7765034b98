namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers; Choice, which no attribute type is, takes a number
	/// no type holds.
	/// </summary>
	internal enum eAttribType
	{
		DateTime = CaldaTro.Common.eDBType.DATETIME,
		Boolean = CaldaTro.Common.eDBType.BOOLEAN,
		RichText = CaldaTro.Common.eDBType.LONGVARCHAR,
		Choice = 256,
	}
}
