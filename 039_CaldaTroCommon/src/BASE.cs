/*
 * Properties.BASE holds the two plain key strings "Description" and "Name".
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public class BASE
		{
			public const string Description = "Description";
			public const string Name = "Name";
		}
	}
}
