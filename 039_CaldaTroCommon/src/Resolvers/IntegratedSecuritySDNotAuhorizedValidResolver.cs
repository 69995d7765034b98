
/*
 * Runs the public-object check using the SD not-authorized property's reference settings.
 */
namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecuritySDNotAuhorizedValidResolver : IntegratedSecurityPublicObjectValidResolver
	{
		protected override string PropertyName
		{
			get
			{
				return Properties.Model.IntegratedSecurityNotAuthorizedSD;
			}
		}
	}
}
