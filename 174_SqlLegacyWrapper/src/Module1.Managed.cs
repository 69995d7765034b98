using System;
using System.Runtime.CompilerServices;
using System.Security;

// Module1's functions that the code calls under their compiled names and no file holds, written from their callers:
// the object-class conversions (ModelFunctions.ObjClass_from_GUID/ObjClass_to_GUID, the object record), the
// record text copy (the object and attribute records' name and description) and the stored date read back
// (ModelFunctions.GetDate). bhf and bhg (the start and end of a normalization) are native functions of the
// specifier, declared as the file's other native functions are (the native library is not on this machine).
internal partial class Module1
{
	/// <summary>
	/// The stored empty date that DateTime.MinValue maps to.
	/// </summary>
	internal static GXDATE date0;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bhf();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bhg();

	/// <summary>
	/// The earlier product's short class code of an object type.
	/// </summary>
	internal static int bcp(Guid objClass)
	{
		return CaldaTro.Common.ObjClass.ToShortObjClass(objClass);
	}

	/// <summary>
	/// The object type of an earlier product's short class code.
	/// </summary>
	internal static Guid bco(int objClass)
	{
		return CaldaTro.Common.ObjClass.FromShortObjClass(objClass);
	}

	/// <summary>
	/// Writes the text as null-terminated ANSI into a record field of fieldSize bytes, cut to fieldSize - 1 bytes;
	/// null text writes an empty field.
	/// </summary>
	internal unsafe static void bcm(byte* field, string text, int fieldSize)
	{
		byte[] bytes = System.Text.Encoding.Default.GetBytes(text ?? "");
		int length = Math.Min(bytes.Length, fieldSize - 1);
		for (int i = 0; i < length; i++)
			field[i] = bytes[i];
		field[length] = 0;
	}

	/// <summary>
	/// Reads a stored date back as a UTC DateTime; the empty date gives DateTime.MinValue.
	/// </summary>
	internal unsafe static DateTime DateTime_from_gxdate(GXDATE date)
	{
		int year, month, day, hour, minute, second;
		get_gxdate_fields(date, &year, &month, &day, &hour, &minute, &second);
		if (year == 0)
			return DateTime.MinValue;
		return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
	}
}

internal partial class Module1
{
	// The c-tree reads of the table attribute and object information files (fun: 4 first, 6 next), native like
	// the file's other record functions.
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int tbl_atri(int p0, int p1, void* p2, TBATT_FLSTR* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int obj_info(int p0, int p1, void* p2, oinf_rec* p3);
}
