/*
 * Bit flags for serialization, combined with bitwise OR and tested with bitwise AND; Default and
 * None are both 0.
 */
using System;
namespace Jalnora.Architecture.Common.Objects
{
	[Flags]
	public enum SerializationMode
	{
		Default = 0,
		NoMetadata = 1,
		ExpandDefault = 2,
		FullContent = 4,
		SkipDependencies = 8,
		SkipMappings = 16,
		InternalSerialization = SkipDependencies | SkipMappings,
		/// <summary>
		/// 48 is 16 + 32, so this value holds SkipMappings plus bit 32, which no member names; by
		/// contrast InternalSerialization is 8 | 16 = 24.
		/// </summary>
		IdentifiableInfoOnly = 48,
		FullContentWithoutDependencies = FullContent | SkipDependencies,
		OriginalFormat = 64,
		ReferencesAsGuids = 128,
		ExcludeRelations = 256,
		None = Default,
		// Names the callers also use (values of their own).
		Complete = 1 << 9,
		/// <summary>
		/// Like Complete at 1 &lt;&lt; 9 = 512, each name from here to XmlExport at 1 &lt;&lt; 26
		/// takes one bit above ExcludeRelations at 256.
		/// </summary>
		ConsiderReorgOptions = 1 << 10,
		DecodeJava = 1 << 11,
		Definition = 1 << 12,
		Documentation = 1 << 13,
		EvenIsDefaultNotReduced = 1 << 14,
		File = 1 << 15,
		IncludeNonExportable = 1 << 16,
		KnowledgeBase = 1 << 17,
		OmitReferencesDescription = 1 << 18,
		PartDependencies = 1 << 19,
		PartProperties = 1 << 20,
		Parts = 1 << 21,
		Reduced = 1 << 22,
		Reorg = 1 << 23,
		ReorgAsNew = 1 << 24,
		SkipIdentityMappings = 1 << 25,
		XmlExport = 1 << 26,
	}
}
