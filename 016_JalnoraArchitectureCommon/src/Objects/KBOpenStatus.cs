/*
 * Open status values numbered 0 to 4 in declaration order; Normal is 0 and is the default.
 */
namespace Jalnora.Architecture.Common.Objects
{
	public enum KBOpenStatus
	{
		Normal,
		ReorganizationNeeded,
		UnknownSchema,
		NewGXVersion,
		OldGXVersion,
	}
}
