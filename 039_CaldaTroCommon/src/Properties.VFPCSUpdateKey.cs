namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// <see cref="VFPCS">VFPCS Properties</see>
		/// </summary>
		public partial class VFPCS
		{
			/// <summary>
			/// Update key
			/// </summary>
			public enum UpdateKey_Enum
			{
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("0")]
				Disabled=0,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("1")]
				F1=1,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("10")]
				F10=2,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("11")]
				F11=3,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("12")]
				F12=4,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("13")]
				F13ShiftF1=5,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("14")]
				F14ShiftF2=6,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("15")]
				F15ShiftF3=7,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("16")]
				F16ShiftF4=8,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("17")]
				F17ShiftF5=9,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("18")]
				F18ShiftF6=10,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("19")]
				F19ShiftF7=11,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("2")]
				F2=12,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("20")]
				F20ShiftF8=13,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("21")]
				F21ShiftF9=14,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("22")]
				F22ShiftF10=15,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("23")]
				F23ShiftF11=16,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("24")]
				F24ShiftF12=17,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("3")]
				F3=18,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("4")]
				F4=19,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("5")]
				F5=20,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("6")]
				F6=21,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("7")]
				F7=22,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("8")]
				F8=23,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("9")]
				F9=24,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("N")]
				None=25,
				/// <summary>Let the members of this enum know how to serialize</summary>
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue=26
			}
		}
	}
}
