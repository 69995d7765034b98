namespace Jalnora.Architecture.Common.Helpers.Check
{
using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Helpers;

using System;
using Jalnora.Common.Util;

[Flags]
public enum KBCheckOptions
{
    /// <summary>
    /// Default is 0, no flag set; FixIssues is bit 0x01.
    /// </summary>
    Default = 0x00,
    FixIssues = 0x01,
		// Names the callers also use (values of their own).
		Fix = FixIssues,
		None = 0,
	}
}
