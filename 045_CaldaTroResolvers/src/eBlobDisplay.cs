namespace CaldaTro.Resolvers
{
	/// <summary>
	/// PROP_BLOB_DISPLAY of a grid column; values in declaration order.
	/// </summary>
	internal enum eBlobDisplay
	{
		ShowAsFileDownload,
	}
}
