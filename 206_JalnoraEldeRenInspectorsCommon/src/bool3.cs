/*
 * A three-state flag that adds UNKNOWN to true and false.
 */
namespace Jalnora.EldeRen.Inspectors.Common
{
	public enum bool3
	{
		TRUE, FALSE, UNKNOWN
	}
}
