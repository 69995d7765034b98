/*
 * Declares PatternTreeProperty, an empty class with no members.
 */
namespace CaldaTro.Common.CustomTypes
{
	public class PatternTreeProperty
	{
	}
}
