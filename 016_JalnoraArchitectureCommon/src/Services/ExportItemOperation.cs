using System;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Regular is 0, so it means neither Commit nor Update is set.
	/// </summary>
	[Flags]
	public enum ExportItemOperation
	{
		Regular = 0x00,
		Commit = 0x01,
		Update = 0x02,
		// Names the callers also use (values of their own).
		Modify = 1 << 2,
		New = 1 << 3,
		Override = 1 << 4,
	}
}
