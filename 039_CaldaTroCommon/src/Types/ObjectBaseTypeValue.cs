using System;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Bit flags that can be combined; 0x40 is unused, so ExternalObject is 0x80.
	/// </summary>
	[Flags]
	public enum ObjectBaseTypeValue
	{
		None				= 0x00000000,
		Basic				= 0x00000001,
		Extended			= 0x00000002,
		Domain				= 0x00000004,
		Structured			= 0x00000008,
		StructuredLevel		= 0x00000010,
		BusinessComponent	= 0x00000020,
		ExternalObject		= 0x00000080,
		NoneType			= 0x00000100,
		Datatype			= 0x00000200,
		SDT					= Structured,
		Data				= Structured|BusinessComponent,
		AttributesCategory	= Basic|Extended|Domain,
		/// <summary>
		/// All ORs every type-kind bit together (not the Datatype tag), which gives 0x1BF.
		/// </summary>
		All					= Basic|Extended|Domain|Structured|StructuredLevel|BusinessComponent|ExternalObject|NoneType
	}	
}
