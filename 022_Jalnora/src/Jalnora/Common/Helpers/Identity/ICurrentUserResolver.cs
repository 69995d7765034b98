/*
 * Try-pattern contract reporting whether a current user name could be obtained.
 */
namespace Jalnora.Common.Helpers.Identity
{
	public interface ICurrentUserResolver
	{
		bool TryGetCurrentUser(out string userName);
	}
}
