/*
 * Runs the public-object check using the complete-user-data SD object property's reference
 * settings.
 */
namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecuritySDCompleteUserDataObject : IntegratedSecurityPublicObjectValidResolver
	{
		protected override string PropertyName
		{
			get
			{
				return Properties.Model.IntegratedSecurityCompleteUserDataObjectSD;
			}
		}
	}
}
