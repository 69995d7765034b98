namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Keys of theme style properties; each key is the property's own name.
		/// </summary>
		public class ThemeStyle
		{
			public const string ThemeStyleExternalClass = "ThemeStyleExternalClass";
		}
	}
}
