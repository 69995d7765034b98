/*
 * Typed collection of Activity items with no behavior beyond its base.
 */
namespace PelnoDor.API
{
	public class ActivityCollection : Collection<Activity>
	{
		public ActivityCollection() : base() 
		{
		}
	}	
}
