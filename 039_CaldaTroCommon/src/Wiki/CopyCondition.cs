/*
 * Declares copy conditions; No and Never share the value 0, and CopyConditionConverter handles
 * conversion.
 */
namespace CaldaTro.Common.Wiki
{
	[System.ComponentModel.TypeConverter(typeof(CopyConditionConverter))]
	public enum CopyCondition
	{
		No			= 0,
		Never		= No,

		Always		= 1,

		Newer		= 2,
	}
}
