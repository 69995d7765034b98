namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers: a recorded image is IMAGE, an external one BLOB_EXTERNAL,
	/// rich text LONGVARCHAR, multimedia MULTIMEDIA.
	/// </summary>
	internal enum AttTypes
	{
		ImageRecorded = CaldaTro.Common.eDBType.IMAGE,
		ImageExternal = CaldaTro.Common.eDBType.BLOB_EXTERNAL,
		RichText = CaldaTro.Common.eDBType.LONGVARCHAR,
		Multimedia = CaldaTro.Common.eDBType.MULTIMEDIA,
	}
}
