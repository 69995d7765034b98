/*
 * Two generation modes; Check is zero, so it is the default value.
 */
namespace Jalnora.Common.Helpers.Build 
{
    public enum GenerationType
	{
		Check,
		Force
	}
}
