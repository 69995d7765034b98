/*
 * Two specification modes; Full is zero, so it is the default value.
 */
namespace Jalnora.Common.Helpers.Build 
{
    public enum SpecificationType
	{
		Full,
		Check
	}
}
