namespace CaldaTro.Common
{
	using System.Resources;
	using Jalnora.Common;
	using Jalnora.Common.Properties;


	/// <summary>
	///class for localization of resources in namespace CaldaTro.Common
	/// </summary>
	public partial class Properties
	{
		/// <summary>
		///MBROPTION localization resources
		/// </summary>
		public partial class MBROPTION
		{
			/// <summary>
			///Option text to be displayed at the application toolbar > Text the option text must be: "option Title" | "|" meaning option separator "↔" meaning a specific action For example: "Save ↔ tAction_Save" (described in the tipo Image property)
			/// </summary>
			public const string Caption = "Caption";
			/// <summary>
			///Checked
			/// </summary>
			public const string Checked = "Checked";
			/// <summary>
			///Enabled
			/// </summary>
			public const string Enable = "Enable";
			/// <summary>
			///MenuBar option identification
			/// </summary>
			public const string Id = "ID";
			/// <summary>
			///Option standard properties
			/// </summary>
			public const string Kind = "idKind";
			/// <summary>
			///Option's standard image value
			/// </summary>
			public const string Image = "Image";
			/// <summary>
			///Separator
			/// </summary>
			public const string Separator = "Separator";
			/// <summary>
			///ShortCutKey
			/// </summary>
			public const string ShortCutKey = "ShortCutKey";

			#region Kind_Enum
			/// <summary>
			///Possible values for the [Kind] property of a MBROPTION
			/// </summary>
			public class Kind_Values
			{
				/// <summary>
				///Mainbar
				/// </summary>
				public const string Mainbar = "idMainbar";
				/// <summary>
				///Toolbar
				/// </summary>
				public const string Toolbar = "idToolbar";
			}
			#endregion

			#region Kind_Enum
			/// <summary>
			///Localized enumeration values for possible values for the [Kind] property of a MBROPTION
			/// </summary>
			public enum Kind_Enum
			{
				/// <summary>
				///Mainbar
				/// </summary>
				[EnumerationValue("idMainbar")]
				Mainbar,
				/// <summary>
				///Toolbar
				/// </summary>
				[EnumerationValue("idToolbar")]
				Toolbar,
			}
			#endregion
		}
	}
}
