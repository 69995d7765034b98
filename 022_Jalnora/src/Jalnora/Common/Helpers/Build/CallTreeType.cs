/*
 * Enumerates two call tree modes: stopping on main objects, or full.
 */
namespace Jalnora.Common.Helpers.Build 
{
    public enum CallTreeType
	{
		StopOnMainObjects,
		Full
	}
}
