/*
 * Flags over three comparison pairings; None is 0 and AvoidAll is 1 | 2 | 4 = 7.
 */
using System;

namespace Jalnora.Architecture.Common.Services
{
	[Flags]
	public enum AvoidObjectComparison
	{
		None = 0,
		BaseLeft = 1,
		BaseRight = 2,
		LeftRight = 4,
		AvoidAll = BaseLeft | BaseRight | LeftRight
	};
}
