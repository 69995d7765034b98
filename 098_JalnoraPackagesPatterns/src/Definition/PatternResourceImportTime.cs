/*
 * Flags for the moments a pattern resource is imported.
 */
using System;
namespace Jalnora.Packages.Patterns.Definition
{
	/// <summary>
	/// Each value is a distinct bit, so they combine, for example OpenKB | ApplyPattern = 5.
	/// </summary>
	[Flags]
	public enum PatternResourceImportTime
	{
		OpenKB = 0x1,
		CreateObject = 0x2,
		ApplyPattern = 0x4,
		BeforeImport = 0x8
	}
}
