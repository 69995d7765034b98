/*
 * Names the string keys for table-row properties. For the two alignment properties, each allowed
 * value appears twice: as a string constant in a _Values class and as an enum member whose
 * EnumerationValue attribute carries the same string. Keys match by their strings, which often
 * differ from the member names.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Defines the class HTMLTBLROW properties.
		/// </summary>
		public class HTMLTBLROW
		{
			#region Constants
			public const string Align = "align";
			public const string BaseClass = "BaseClass";
			/// <summary>
			/// Several keys differ from their names: Backcolor is "bgColor", Class is "classref",
			/// ControlName is "id" and Tooltiptext is "title". Code reading these properties sees
			/// only the strings.
			/// </summary>
			public const string Backcolor = "bgColor";
			public const string BorderColor = "borderColor";
			public const string Class = "classref";
			public const string HelpKeyword = "HelpKeyword";
			public const string ControlName = "id";
			public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
			public const string Tooltiptext = "title";
			public const string VerticalAlign = "vAlign";
		
			/// <summary>
			/// Allowed strings for the Align key. The nine strings match Align_Enum member for
			/// member, so a change here needs the same change there.
			/// </summary>
			public class Align_Values
			{
				public const string AbsBottom = "absBottom";
				public const string AbsMiddle = "absMiddle";
				public const string Bottom = "bottom";
				public const string Center = "center";
				public const string Left = "left";
				public const string Middle = "middle";
				public const string Right = "right";
				public const string TextTop = "textTop";
				public const string Top = "top";
			}
		
			public class VerticalAlign_Values
			{
				public const string BaseLine = "baseline";
				public const string Bottom = "bottom";
				public const string Middle = "middle";
				public const string Top = "top";
			}
			
			#endregion
		
			#region Enumerations
			
			/// <summary>
			/// Numbered 0 to 8 in the same order as Align_Values. There is no Null member, so a
			/// default Align_Enum value is AbsBottom.
			/// </summary>
			public enum Align_Enum
			{
				[EnumerationValue("absBottom")]
				AbsBottom = 0,
				[EnumerationValue("absMiddle")]
				AbsMiddle = 1,
				[EnumerationValue("bottom")]
				Bottom = 2,
				[EnumerationValue("center")]
				Center = 3,
				[EnumerationValue("left")]
				Left = 4,
				[EnumerationValue("middle")]
				Middle = 5,
				[EnumerationValue("right")]
				Right = 6,
				[EnumerationValue("textTop")]
				TextTop = 7,
				[EnumerationValue("top")]
				Top = 8
			}
		
			
			/// <summary>
			/// A separate type from the VerticalAlign_Enum nested in HTMLTBLCOL, even though its
			/// four members, numbers and strings match. Converting between the two needs an
			/// explicit cast. A default value is BaseLine, which is 0.
			/// </summary>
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
