/*
 * Two action kinds numbered by declaration order: ReadPart is 0 and ReadProperties is 1.
 */
namespace Jalnora.Architecture.Common.Objects
{
	public enum KBObjectActionType
	{
		ReadPart,
		ReadProperties
	}
}
