namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers of the blob media types.
	/// </summary>
	internal enum AttUpdTypes
	{
		Data_BlobImage = CaldaTro.Common.eDBType.IMAGE,
		Data_BlobVideo = CaldaTro.Common.eDBType.VIDEO,
	}
}
