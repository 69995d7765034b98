/*
 * Pairs each vertical-alignment choice for a table column with the string in its EnumerationValue
 * attribute. BaseLine is 0, so an unset field of this enum reads as BaseLine.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Defines the class HTMLTBLCOL properties.
		/// </summary>
		public partial class HTMLTBLCOL
		{
			#region Enumerations
			
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("baseline")]
				BaseLine = 0,
				[EnumerationValue("bottom")]
				Bottom = 1,
				[EnumerationValue("middle")]
				Middle = 2,
				[EnumerationValue("top")]
				Top = 3
			}
			
			#endregion
		}
	}
}
