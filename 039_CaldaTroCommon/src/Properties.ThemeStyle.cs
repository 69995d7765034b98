namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Keys of properties every theme style has.
		/// </summary>
		public class ThemeStyle
		{
			public const string ThemeStyleExternalClass = "ThemeStyleExternalClass";
		}
	}
}
