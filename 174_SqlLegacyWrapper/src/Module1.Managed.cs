using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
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

internal partial class Module1
{
	// The specifier's native functions that Module1's managed code calls and no declaration held, declared as the
	// file's other native functions are (compiled into the same assembly in the original; absent here).
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ResetTablesDate(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void copy_model(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int CheckModelDates(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SaveString(int p0, int p1, int p2, int p3, int p4, byte* p5, int p6, int p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ObjAttChangeWithNewLen(int p0, ATL.bz* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ObjProcChangeWithNewLen(int p0, ATL.bz* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ObjTrxChangeWithNewLen(int p0, ATL.bz* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* static_notify_delete_data(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* kb_global_variables();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void UpdTmObjTables(int p0, GXDATE p1, CDWordArray* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int obj_info_del_obj_id(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int obj_info_del_info_type(int p0, int p1, int p2, byte p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool tables_changed(int p0, VIEW_DSD* p1, VIEW_DSD* p2);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "sprintf", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int sprintf(byte* p0, byte* p1, byte* p2);

	[DllImport("user32", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "wsprintfA", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wsprintfA(byte* p0, byte* p1, byte* p2);

	/// <summary>
	/// The C runtime's global that __dummy reads.
	/// </summary>
	internal static int _charmax;

	/// <summary>
	/// NormalizationFunctions.DefineAllIndexes: the native def_tables_ind defines the indexes of the model's tables
	/// (table 0: all of them) and lists the tables it changed in the vector (a count, then the ids: 064's
	/// lvectorToArray; 35 ids wide, as in the 148-byte key entries of ViewDsdChanged); each is an affected object.
	/// </summary>
	internal unsafe static void biz(Jalnora.Architecture.Common.Objects.KBModel model, int table_id, System.Collections.Generic.List<Jalnora.Udm.Framework.EntityKey> affectedObjects)
	{
		int* tables = stackalloc int[36];
		def_tables_ind(model.Id, (lvector_s*)tables, table_id);
		for (int i = 1; i <= tables[0]; i++)
		{
			affectedObjects.Add(new Jalnora.Udm.Framework.EntityKey(CaldaTro.Common.ObjClass.Table, tables[i]));
		}
	}
}
