/*
 * Formats in which pattern objects can be serialized.
 */
namespace Jalnora.Packages.Patterns.Objects
{
	public enum SerializationFormat
	{
		Internal,
		ImportExport,
		Clipboard,
		Legacy
	}
}
