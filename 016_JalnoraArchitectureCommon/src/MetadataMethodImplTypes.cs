namespace Jalnora.Architecture.Common
{
	/// <summary>
	/// How a method described by an object's metadata is implemented; Unknow when the metadata
	/// does not tell.
	/// </summary>
	public enum MetadataMethodImplTypes
	{
		Unknow = 0,
		Native = 1,
		External = 2
	}
}
