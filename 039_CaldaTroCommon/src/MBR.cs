namespace CaldaTro.Common
{
	using System;
	using System.ComponentModel;
	using System.Resources;
	using Jalnora.Common;
	using Jalnora.Common.Properties;


	/// <summary>
	///class for localization of resources in namespace CaldaTro.Common
	/// </summary>
	public partial class Properties
	{
		/// <summary>
		///MBR localization resources
		/// </summary>
		public partial class MBR
		{
			/// <summary>
			///A brief description of the object
			/// </summary>
			public const string Description = "Description";
			/// <summary>
			///Name of the folder where the object belongs in the workspace
			/// </summary>
			public const string Folder = "Folder";
			/// <summary>
			///Unique key for the object
			/// </summary>
			public const string ObjId = "Key";
			/// <summary>
			///Object name
			/// </summary>
			public const string Name = "Name";
			/// <summary>
			/// Property key for IsStyle. The stored key string is "ObjIsStyle", not the member
			/// name, so any code or saved data that refers to this property by a literal string
			/// must use "ObjIsStyle". Changing the value changes the key it is stored and looked up
			/// under.
			/// </summary>
			public const string IsStyle = "ObjIsStyle";

            /// <summary>
			///Only standard functions
			/// </summary>
			public const string StandardFunctions = "STD_FUNC_OBJECT";
			
			/// <summary>
			///Theme to apply
			/// </summary>
			public const string Theme = "Theme";

			#region StandardFunctions_Enum
			/// <summary>
			///Possible values for the [Standard Functions] property of a MBR
			/// </summary>
			public class StandardFunctions_Values
			{
				/// <summary>
				///Allow non standard functions
				/// </summary>
				public const string AllowNonStandardFunctions = "No";
				/// <summary>
				///Use environment property value
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
				/// <summary>
				///Only standard functions
				/// </summary>
				public const string OnlyStandardFunctions = "Yes";
			}
			#endregion

			#region StandardFunctions_Enum
			/// <summary>
			///Localized enumeration values for possible values for the [Standard Functions] property of a MBR
			/// </summary>
			public enum StandardFunctions_Enum
			{
				/// <summary>
				///Allow non standard functions
				/// </summary>
				[EnumerationValue("No")]
				AllowNonStandardFunctions,
				/// <summary>
				///Use environment property value
				/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				/// <summary>
				///Only standard functions
				/// </summary>
				[EnumerationValue("Yes")]
				OnlyStandardFunctions,
			}
			#endregion
		}
	}
}
