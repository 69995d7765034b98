namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers of the referenced media types.
	/// </summary>
	internal enum GxRefType
	{
		TypeImage = CaldaTro.Common.eDBType.IMAGE,
		TypeGXImage = CaldaTro.Common.eDBType.BITMAP,
		TypeBLOB = CaldaTro.Common.eDBType.BLOB,
		TypeVideo = CaldaTro.Common.eDBType.VIDEO,
	}
}
