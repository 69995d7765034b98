/*
 * Runs the public-object check using the web login property's reference settings.
 */
namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityWebLoginValidResolver : IntegratedSecurityPublicObjectValidResolver
	{
		protected override string PropertyName
		{
			get
			{
				return Properties.Model.IntegratedSecurityLoginWeb;
			}
		}
	}
}
