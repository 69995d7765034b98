using System;
using Jalnora.Common;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework.Properties;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Framework.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;
using Collections = Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Udm.Framework.UI.Editor;
namespace CaldaTro.Common
{
	public partial class Properties 
		{
		public partial class JAVA
		{
		#region Enumerations

		#region Enum: DeleteKey_Enum
		/// <summary>
		///   Indicates the assigned F key '¢'
		/// </summary>
		[Serializable()]
		public enum DeleteKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: DeployToCloud_Enum
		/// <summary>
		///   Indicates whether &quot;Deploy&quot; receives a flag to deploy the app and database to the cloud. By default, it is set to &quot;No&quot;, which causes &quot;Deploy&quot; to behave as before (deploying the components to the database only).
		/// </summary>
		[Serializable()]
		public enum DeployToCloud_Enum
			{
			
					/// <summary>
					///   Parameter description: &lt;None&gt;
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: &lt;None&gt;
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 1
			}

		#endregion

		#region Enum: Detail_Enum
		/// <summary>
		///   Indicates the level of detail in source-code errors
		/// </summary>
		[Serializable()]
		public enum Detail_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Show all source code lines¢
					/// </summary>
				[EnumerationValue("0")]
				High = 0,
			
					/// <summary>
					///   Parameter description: ¢Show only lines with errors¢
					/// </summary>
				[EnumerationValue("1")]
				Medium = 1,
			
					/// <summary>
					///   Parameter description: ¢No source code in output¢
					/// </summary>
				[EnumerationValue("2")]
				Low = 2
			}

		#endregion

		#region Enum: DisplayKey_Enum
		/// <summary>
		///   Indicates the assigned F key '¢'
		/// </summary>
		[Serializable()]
		public enum DisplayKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: EnableApplicationServerLog_Enum
		/// <summary>
		///   Enable/Disable application server log 
		/// </summary>
		[Serializable()]
		public enum EnableApplicationServerLog_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("0")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("1")]
				Yes = 1
			}

		#endregion

		#region Enum: EnableDatabaseAccessCaching_Enum
		/// <summary>
		///   Enable/Disable database access caching 
		/// </summary>
		[Serializable()]
		public enum EnableDatabaseAccessCaching_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("0")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("1")]
				Yes = 1
			}

		#endregion

		#region Enum: EnableDatepicker_Enum
		/// <summary>
		///   Enable/Disable showing smart Datepicker
		/// </summary>
		[Serializable()]
		public enum EnableDatepicker_Enum
			{
			
					/// <summary>
					///   Parameter description: No
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
			
					/// <summary>
					///   Parameter description: Yes
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 2
			}

		#endregion

		#region Enum: EnableDistributedTransactions_Enum
		/// <summary>
		///   Flag set to enable distributed transactions
		/// </summary>
		[Serializable()]
		public enum EnableDistributedTransactions_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("0")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("1")]
				Yes = 1
			}

		#endregion

		#region Enum: EnableManagement_Enum
		/// <summary>
		///   Enable/ Disable querySet
		/// </summary>
		[Serializable()]
		public enum EnableManagement_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢NO¢
					/// </summary>
				[EnumerationValue("NO")]
				No = 0,
			
					/// <summary>
					///   Parameter description: «YES»
					/// </summary>
				[EnumerationValue("YES")]
				Yes = 1
			}

		#endregion

		#region Enum: EnterKey_Enum
		/// <summary>
		///   Indicates the assigned F key «»
		/// </summary>
		[Serializable()]
		public enum EnterKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: EscKeyAction_Enum

		/// <summary>
		///   Indicates the action associated to the Esc key
		/// </summary>
		[Serializable()]
		public enum EscKeyAction_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Change level¢
					/// </summary>
				[EnumerationValue("Change_level")]
				ChangeLevel = 0,
			
					/// <summary>
					///   Parameter description: ¢Exit form¢
					/// </summary>
				[EnumerationValue("Exit_form")]
				ExitForm = 1,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("None")]
				None = 2
			}

		#endregion

		#region Enum: ExitKey_Enum
		/// <summary>
		///   Indicates the assigned F key '¢'
		/// </summary>
		[Serializable()]
		public enum ExitKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: ExpandDynamicCalls_Enum
		/// <summary>
		///   Expand Dynamic Calls
		/// </summary>
		[Serializable()]
		public enum ExpandDynamicCalls_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 1
			}

		#endregion

		#region Enum: FastFirstRows_Enum
		/// <summary>
		///   Determines if FAST optimization hint is added at the beginning of the WERE clause
		/// </summary>
		[Serializable()]
		public enum FastFirstRows_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 2
			}

		#endregion

		#region Enum: FieldExit_Enum
		/// <summary>
		///   Indicates the field exit method
		/// </summary>
		[Serializable()]
		public enum FieldExit_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢keys down arrow,up arrow,tab,shift-tab¢
					/// </summary>
				[EnumerationValue("+")]
				KeyDownArrowUpArrowTabShiftTab = 0,
			
					/// <summary>
					///   Parameter description: ¢Enter, down arrow, up arrow, tab, shift+tab¢
					/// </summary>
				[EnumerationValue("Enter")]
				EnterDownArrowUpArrowTabShiftTab = 1,
			
					/// <summary>
					///   Parameter description: ¢Fox Pro 2.6 generator¢
					/// </summary>
				[EnumerationValue("fpw_comp")]
				FoxPro26Generator = 2,
			
					/// <summary>
					///   Parameter description: ¢Passing last char¢
					/// </summary>
				[EnumerationValue("last_char")]
				PassingLastChar = 3,
			
					/// <summary>
					///   Parameter description: ¢Only the '+' event on non-editable controls, or '×' on editable controls¢
					/// </summary>
				[EnumerationValue("Only+")]
				KeyTabShiftTab = 4,
			
					/// <summary>
					///   Parameter description: ¢TAB , SHIFT+TAB¢
					/// </summary>
				[EnumerationValue("Tab")]
				TabShiftTab = 5,
			
					/// <summary>
					///   Parameter description: ¢ENTER , TAB , SHIFT+TAB¢
					/// </summary>
				[EnumerationValue("TabEnter")]
				EnterTabShiftTab = 6
			}

		#endregion

		#region Enum: FirstDayOfWeek_Enum
		/// <summary>
		///   The first day of the week when calculating the week of the year
		/// </summary>
		[Serializable()]
		public enum FirstDayOfWeek_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Monday¢
					/// </summary>
				[EnumerationValue("Monday")]
				Monday = 0,
			
					/// <summary>
					///   Parameter description: ¢Sunday¢
					/// </summary>
				[EnumerationValue("Sunday")]
				Sunday = 1,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 2
			}

		#endregion

		#region Enum: FirstRecordKey_Enum
		/// <summary>
		///   Indicates the assigned F key '¢'
		/// </summary>
		[Serializable()]
		public enum FirstRecordKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: FocusControl_Enum
		/// <summary>
		///   Indicates if the Web client initially jumps the cursor to the first input field
		/// </summary>
		[Serializable()]
		public enum FocusControl_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Browser dependent¢
					/// </summary>
				[EnumerationValue("No")]
				BrowserDependent = 0,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
			
					/// <summary>
					///   Parameter description: ¢Yes, an input attribute/variable¢
					/// </summary>
				[EnumerationValue("Yes")]
				FirstInputAttVarOnThePage = 2,
			
					/// <summary>
					///   Parameter description: ¢Yes, an input attribute/variable if not embedded¢
					/// </summary>
				[EnumerationValue("YES_NOT_EMBEDDED")]
				FirstInputAttVarOnThePageOnlyIfNotEmbedded = 3
			}

		#endregion

		#region Enum: GenerateMdiApplication_Enum
		/// <summary>
		///   Should the GeneXus runtime create a Multi Document Interface (MDI) application for displaying forms
		/// </summary>
		[Serializable()]
		public enum GenerateMdiApplication_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 1
			}

		#endregion

		#region Enum: GenerateNullForNullvalue_Enum
		/// <summary>
		///   Indicates if the method PrintableValue() returns NULL rather than blanks for Null valuesThe method DynamicContentName returns blanks if set to no or 
		/// </summary>
		[Serializable()]
		public enum GenerateNullForNullvalue_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 2
			}

		#endregion

		#region Enum: GeneratePromptPrograms_Enum
		/// <summary>
		///   Indicates if generates prompt programs (Yes/No)
		/// </summary>
		[Serializable()]
		public enum GeneratePromptPrograms_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 1
			}

		#endregion

		#region Enum: GraphicReportOutput_Enum
		/// <summary>
		///   Indicates the output mode for the Print Graphic Block command
		/// </summary>
		[Serializable()]
		public enum GraphicReportOutput_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Report Viewer¢
					/// </summary>
				[EnumerationValue("GRAPH_RPT_OUTPUT_RV")]
				ReportViewer = 0,
			
					/// <summary>
					///   Parameter description: ¢Text¢
					/// </summary>
				[EnumerationValue("GRAPH_RPT_OUTPUT_TXT")]
				Text = 1
			}

		#endregion

		#region Enum: HelpKey_Enum
		/// <summary>
		///   Indicates the assigned F key '¢'
		/// </summary>
		[Serializable()]
		public enum HelpKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: HelpMode_Enum
		/// <summary>
		///   Indicates the help mode for the application
		/// </summary>
		[Serializable()]
		public enum HelpMode_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Web HTML Help (popup win. with TOC)¢
					/// </summary>
				[EnumerationValue("WEBHTML")]
				WebHtmlHelp = 0,
			
					/// <summary>
					///   Parameter description: ¢Windows HTML Help¢
					/// </summary>
				[EnumerationValue("WINHTML")]
				WindowsHtmlHelp = 1
			}

		#endregion

		#region Enum: InitializeNotReferencedAttributes_Enum
		/// <summary>
		///   Not referenced attributes will be initialized to a date/numeric value, set null or not initialized at all. This property doesn't affect NOT NULL attributes.
		/// </summary>
		[Serializable()]
		public enum InitializeNotReferencedAttributes_Enum
			{
				
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
			
					/// <summary>
					///   Parameter description: ¢No initialized¢
					/// </summary>
				[EnumerationValue("No")]
				No = 0,

					/// <summary>
					///   Parameter description: ¢Initialized without null¢
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 2				
			}

		#endregion

		#region Enum: InsertKey_Enum
		/// <summary>
		///   Indicates the assigned F key '«»'
		/// </summary>
		[Serializable()]
		public enum InsertKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: InternetExplorerCompatibilityMode_Enum
		/// <summary>
		///   IE compatibility mode
		/// </summary>
		[Serializable()]
		public enum InternetExplorerCompatibilityMode_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢IE 7 compatible¢
					/// </summary>
				[EnumerationValue("IE7")]
				Ie7Compatible = 0,
			
					/// <summary>
					///   Parameter description: ¢Do not specify¢
					/// </summary>
				[EnumerationValue("NONE")]
				DoNotSpecify = 1
			}

		#endregion

		#region Enum: IsolationLevel_Enum
		/// <summary>
		///   Isolation level of database transations
		/// </summary>
		[Serializable()]
		public enum IsolationLevel_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Read Committed¢
					/// </summary>
				[EnumerationValue("CR")]
				ReadCommitted = 0,
			
					/// <summary>
					///   Parameter description: ¢Read Uncommitted¢
					/// </summary>
				[EnumerationValue("UR")]
				ReadUncommitted = 1
			}

		#endregion

		#region Enum: JavascriptDebugMode_Enum
		/// <summary>
		///   Should the GeneXus  generate debug mode JavaScript
		/// </summary>
		[Serializable()]
		public enum JavascriptDebugMode_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 1
			}

		#endregion

		#region Enum: JfcLookFeel_Enum
		/// <summary>
		///   Indicates the preferred look and feel of GX applications
		/// </summary>
		[Serializable()]
		public enum JfcLookFeel_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Cross-platform L&amp;F¢
					/// </summary>
				[EnumerationValue("CROSS")]
				CrossPlatformLF = 0,
			
					/// <summary>
					///   Parameter description: ¢Platform's native L&amp;F¢
					/// </summary>
				[EnumerationValue("NATIVE")]
				PlatformSNativeLF = 1
			}

		#endregion

		#region Enum: JoinManagement_Enum
		/// <summary>
		///   JoinManagement property
		/// </summary>
		[Serializable()]
		public enum JoinManagement_Enum
			{

					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,

					/// <summary>
					///   Parameter description: ¢Join tables on the client¢
					/// </summary>
				[EnumerationValue("No")]
				JoinTablesOnTheClient = 0,
			
					/// <summary>
					///   Parameter description: ¢Join tables on the server¢
					/// </summary>
				[EnumerationValue("Yes")]
				JoinTablesOnTheServer = 2
			}

		#endregion

		#region Enum: JoinType_Enum
		/// <summary>
		///   Type of join (default, natural or outer)
		/// </summary>
		[Serializable()]
		public enum JoinType_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Default¢
					/// </summary>
				[EnumerationValue("Default")]
				UseDefaultForServer = 0,
			
					/// <summary>
					///   Parameter description: ¢Natural join¢
					/// </summary>
				[EnumerationValue("Natural")]
				NaturalJoin = 1,
			
					/// <summary>
					///   Parameter description: ¢Outer join¢
					/// </summary>
				[EnumerationValue("Outer")]
				OuterJoin = 2,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 3
			}

		#endregion

		#region Enum: LastRecordKey_Enum
		/// <summary>
		///   Indicates the assigned F key
		/// </summary>
		[Serializable()]
		public enum LastRecordKey_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Disabled¢
					/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
			
					/// <summary>
					///   Parameter description: ¢F1¢
					/// </summary>
				[EnumerationValue("1")]
				F1 = 1,
			
					/// <summary>
					///   Parameter description: ¢F10¢
					/// </summary>
				[EnumerationValue("10")]
				F10 = 2,
			
					/// <summary>
					///   Parameter description: ¢F11¢
					/// </summary>
				[EnumerationValue("11")]
				F11 = 3,
			
					/// <summary>
					///   Parameter description: ¢F12¢
					/// </summary>
				[EnumerationValue("12")]
				F12 = 4,
			
					/// <summary>
					///   Parameter description: ¢Shift+F1¢
					/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
			
					/// <summary>
					///   Parameter description: ¢Shift+F2¢
					/// </summary>
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
			
					/// <summary>
					///   Parameter description: ¢Shift+F3¢
					/// </summary>
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
			
					/// <summary>
					///   Parameter description: ¢Shift+F4¢
					/// </summary>
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
			
					/// <summary>
					///   Parameter description: ¢Shift+F5¢
					/// </summary>
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
			
					/// <summary>
					///   Parameter description: ¢Shift+F6¢
					/// </summary>
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
			
					/// <summary>
					///   Parameter description: ¢Shift+F7¢
					/// </summary>
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
			
					/// <summary>
					///   Parameter description: ¢F2¢
					/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
			
					/// <summary>
					///   Parameter description: ¢Shift+F8¢
					/// </summary>
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
			
					/// <summary>
					///   Parameter description: ¢Shift+F9¢
					/// </summary>
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
			
					/// <summary>
					///   Parameter description: ¢Shift+F10¢
					/// </summary>
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
			
					/// <summary>
					///   Parameter description: ¢Shift+F11¢
					/// </summary>
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
			
					/// <summary>
					///   Parameter description: ¢Shift+F12¢
					/// </summary>
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
			
					/// <summary>
					///   Parameter description: ¢F3¢
					/// </summary>
				[EnumerationValue("3")]
				F3 = 18,
			
					/// <summary>
					///   Parameter description: ¢F4¢
					/// </summary>
				[EnumerationValue("4")]
				F4 = 19,
			
					/// <summary>
					///   Parameter description: ¢F5¢
					/// </summary>
				[EnumerationValue("5")]
				F5 = 20,
			
					/// <summary>
					///   Parameter description: ¢F6¢
					/// </summary>
				[EnumerationValue("6")]
				F6 = 21,
			
					/// <summary>
					///   Parameter description: ¢F7¢
					/// </summary>
				[EnumerationValue("7")]
				F7 = 22,
			
					/// <summary>
					///   Parameter description: ¢F8¢
					/// </summary>
				[EnumerationValue("8")]
				F8 = 23,
			
					/// <summary>
					///   Parameter description: ¢F9¢
					/// </summary>
				[EnumerationValue("9")]
				F9 = 24,
			
					/// <summary>
					///   Parameter description: ¢None¢
					/// </summary>
				[EnumerationValue("N")]
				None = 25,
			
					/// <summary>
					///   Parameter description: ¢Use environment property value¢
					/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26
			}

		#endregion

		#region Enum: LogJdbcActivity_Enum
		/// <summary>
		///   Enable/Disable JDBC log
		/// </summary>
		[Serializable()]
		public enum LogJdbcActivity_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢No¢
					/// </summary>
				[EnumerationValue("0")]
				No = 0,
			
					/// <summary>
					///   Parameter description: ¢Yes¢
					/// </summary>
				[EnumerationValue("1")]
				Yes = 1
			}

		#endregion

		#region Enum: LogLevel_Enum
		/// <summary>
		///   Specifies the detail degree of the JDBC log messages
		/// </summary>
		[Serializable()]
		public enum LogLevel_Enum
			{
			
					/// <summary>
					///   Parameter description: ¢Namespace¢
					/// </summary>
				[EnumerationValue("0")]
				Namespace = 0,
			
					/// <summary>
					///   Parameter description: ¢Data store¢
					/// </summary>
				[EnumerationValue("1")]
				DataStore = 1,
			
					/// <summary>
					///   Parameter description: ¢Connection¢
					/// </summary>
				[EnumerationValue("2")]
				Connection = 2
			}

		#endregion

		#region Enum: Maximized_Enum
		/// <summary>
		///   Indicates whether the user specified a Maximized window in the properties of Main Window type object
		/// </summary>
		[Serializable()]
		public enum Maximized_Enum
			{
			
					/// <summary>
					///   Parameter description: &lt;None&gt;
					/// </summary>
				[EnumerationValue("No")]
				No = 0,
			
					/// <summary>
					///   Parameter description: &lt;None&gt;
					/// </summary>
				[EnumerationValue("Yes")]
				Yes = 1
			}

		#endregion

		#endregion
		}
		}
	}
