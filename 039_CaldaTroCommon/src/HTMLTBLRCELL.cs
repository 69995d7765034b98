/*
 * Holds the string keys for three table-cell properties. Lookups must use the strings, which can
 * differ from the names, as IsSmartDeviceControl reads "idIsSDControl".
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Defines the class HTMLTBLRCELL properties.
		/// </summary>
		public class HTMLTBLRCELL
		{
			#region Constants
			public const string IsSmartDeviceControl = "idIsSDControl";
			public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
			public const string Visible = "visible";
			#endregion
		}
	}
}
