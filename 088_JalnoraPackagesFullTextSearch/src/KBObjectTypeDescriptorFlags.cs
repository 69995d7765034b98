namespace Jalnora.Packages.FullTextSearch
{
	/// <summary>
	/// Flags of an object type's descriptor that the indexer reads: UsesDocument marks a type whose content
	/// is indexed from its open document, so the indexer leaves its document records alone. The next bit after
	/// the flags ObjectTypeFlags names.
	/// </summary>
	static class KBObjectTypeDescriptorFlags
	{
		public const Jalnora.Architecture.Common.ObjectTypeFlags UsesDocument = (Jalnora.Architecture.Common.ObjectTypeFlags)0x20;
	}
}
