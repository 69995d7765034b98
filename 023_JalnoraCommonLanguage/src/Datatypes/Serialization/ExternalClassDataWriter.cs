namespace Jalnora.Common.Language.Datatypes.Serialization
{
	/// <summary>
	/// Writer that can be handed to ExternalClassDataSerializer in place of its default one.
	/// </summary>
	internal class ExternalClassDataWriter : ExternalClassDataSerializer.BaseWriter
	{
	}
}
