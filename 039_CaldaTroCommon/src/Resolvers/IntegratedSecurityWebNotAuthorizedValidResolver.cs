/*
 * Runs the public-object check using the web not-authorized property's reference settings.
 */
namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityWebNotAuthorizedValidResolver : IntegratedSecurityPublicObjectValidResolver
	{
		protected override string PropertyName
		{
			get
			{
				return Properties.Model.IntegratedSecurityNotAuthorizedWeb;
			}
		}
	}
}
