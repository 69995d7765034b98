
/*
 * Runs the public-object check using the SD login property's reference settings.
 */
namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecuritySDLoginValidResolver : IntegratedSecurityPublicObjectValidResolver
	{
		protected override string PropertyName
		{
			get
			{
				return Properties.Model.IntegratedSecurityLoginSD;
			}
		}
	}
}
