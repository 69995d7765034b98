/*
 * Runs the public-object check using the change-password SD object property's reference settings.
 */
namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecuritySDChangePasswordObject : IntegratedSecurityPublicObjectValidResolver
	{
		protected override string PropertyName
		{
			get
			{
				return Properties.Model.IntegratedSecurityChangePasswordObjectSD;
			}
		}
	}
}
