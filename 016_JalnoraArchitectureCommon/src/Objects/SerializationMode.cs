using System;
namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Flag values combine; 48 equals SkipDependencies plus SkipMappings, the same bits as
	/// InternalSerialization.
	/// </summary>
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
		IdentifiableInfoOnly = 48,
		FullContentWithoutDependencies = FullContent | SkipDependencies,
		OriginalFormat = 64,
		ReferencesAsGuids = 128,
		ExcludeRelations = 256,
		None = Default
	}
}
