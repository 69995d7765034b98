namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The AttType property holds the eDBType numbers (the grid column resolvers compare it with (int)eDBType values), so these are the eDBType numbers of the basic types tested.
	/// </summary>
	internal enum AttributeBasicType
	{
		IsBlob = CaldaTro.Common.eDBType.BLOB,
		IsBlobFile = CaldaTro.Common.eDBType.BLOB_EXTERNAL,
		IsLongVarchar = CaldaTro.Common.eDBType.LONGVARCHAR,
		IsLongVarbinary = CaldaTro.Common.eDBType.BINARY_LONG,
		Issd = CaldaTro.Common.eDBType.GX_SDT,
		IsExternalObject = CaldaTro.Common.eDBType.EXTERNAL_OBJECT,
	}
}
