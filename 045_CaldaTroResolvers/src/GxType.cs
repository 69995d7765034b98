namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so (the base attribute's type) these are the eDBType numbers; an array is a collection.
	/// </summary>
	internal enum GxType
	{
		LongVarChar = CaldaTro.Common.eDBType.LONGVARCHAR,
		LongVarBinary = CaldaTro.Common.eDBType.BINARY_LONG,
		Udt = CaldaTro.Common.eDBType.UDT,
		Array = CaldaTro.Common.eDBType.COLLECTION,
	}
}
