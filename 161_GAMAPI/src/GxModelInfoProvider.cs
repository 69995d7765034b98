/*
 * Supplies the model's namespace name as a fixed string.
 */
using GeneXus.Application;
namespace GAM.API
{
	public  class GxModelInfoProvider
	{
		public static string GetNamespaceName()
		{
			return "GAM.API";
		}
	}
}
