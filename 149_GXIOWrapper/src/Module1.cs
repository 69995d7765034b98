/*
 * Declares the managed entry points for a set of native record routines, a few C runtime and Win32
 * functions, and two helpers with managed bodies: one frees a string buffer, the other converts a
 * DateTime to a GXDATE. For each record kind there is a family of calls: read first or next, add,
 * update, delete, can-update and can-delete checks, and save or restore position. All of them take
 * raw pointers to fixed-layout structs, so the caller owns each buffer and must keep it fixed in
 * memory for the whole call. PreserveSig and plain int or short returns mean every status comes
 * back as a raw number and is never turned into an exception, so callers must test each result
 * themselves. Transaction, IO-lock, isam and varfield routines complete the set and work on native
 * state rather than on handles passed from managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using GXIOWrapper;

internal partial class Module1
{
  /// <summary>
  /// No DllImport names a library for this or the other attribute-only declarations;
  /// MethodImplOptions.Unmanaged marks the body as native code. It takes no argument, so the length
  /// it returns comes from state held on the native side.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdlentout_varfield_length();

  /// <summary>
  /// EntityVersion counterpart of mdlentout_varfield_length. It also takes no argument, so its
  /// result depends only on native state.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int entityversion_varfield_length();

  /// <summary>
  /// The @ prefix lets the C# keyword serve as the method name. With no EntryPoint set, the runtime
  /// looks up an export spelled "new" in msvcr120. A block returned here belongs to the C runtime
  /// heap: release it with delete below, never with Marshal.FreeHGlobal.
  /// </summary>
  [DllImport("msvcr120", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern void* @new(uint p0);

  [DllImport("msvcr120", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern void delete(void* p0);

  /// <summary>
  /// Opens the EntityProperty family. The buffer is untyped, so the caller must pass storage large
  /// enough for the record the native side writes. Like every PreserveSig call here, it returns a
  /// raw status and never throws.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTEntityProperty(void* p0);

  /// <summary>
  /// The double pointer means the caller passes the address of its own EntProp_FLSTR* variable, and
  /// the native side can store a pointer into it. The four ints are passed by value.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLEntityProperty(int p0, int p1, int p2, int p3, EntProp_FLSTR** p4);

  /// <summary>
  /// EntityProperty, EntityVersion and ModelEntityOutput are the only kinds whose Add and Update
  /// take a uint second argument. They are also the only kinds with varfield_length, varfield_read
  /// and wrtvrec declarations.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateEntityProperty(EntProp_FLSTR* p0, uint p1);

  /// <summary>
  /// This check is declared separately from ioc_UpdateEntityProperty and takes the same record
  /// pointer. It returns its own int, so an update call does not report the check's result.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateEntityProperty(EntProp_FLSTR* p0);

  /// <summary>
  /// The lower-level entprop_ routines return short, while the ioc_ and gxl_ calls return int.
  /// Compare each result at its declared width. This one takes only the primary-key struct, not the
  /// full record.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entprop_delete_ModelIdTypeIdEntityId(EntProp_PrimaryKey_s* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entprop_delete_ModelId(EntProp_PrimaryKey_s* p0);

  /// <summary>
  /// Takes the full record pointer, unlike the entprop_delete_ routines above, which take only a
  /// key struct.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteEntityProperty(EntProp_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteEntityProperty(EntProp_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddEntityProperty(EntProp_FLSTR* p0, uint p1);

  /// <summary>
  /// SavePos returns an int and RestorePos takes an int as its first argument, so a value can pass
  /// from one to the other without conversion. The record pointer and the trailing int go straight
  /// to native code.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entprop_RestorePos(int p0, EntProp_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int entprop_SavePos();

  /// <summary>
  /// Opens the EntityType family. Its reads use an untyped buffer, while its add, update and delete
  /// calls take Type_FLSTR*.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTEntityType(void* p0);

  /// <summary>
  /// Takes no arguments, so the id it returns is worked out entirely on the native side.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_GetNextEntityTypeId();

  /// <summary>
  /// Unlike the four-key EntityProperty read, this read takes a single int key.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLEntityType(int p0, void* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateEntityType(Type_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateEntityType(Type_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteEntityType(Type_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteEntityType(Type_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddEntityType(Type_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short type_RestorePos(int p0, Type_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int type_SavePos();

  /// <summary>
  /// Both compound reads take a typed EntVerComp_FLSTR* after three int keys. The plain composition
  /// reads below use void*, so the caller sizes those buffers by hand.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTEntityVersionComposition_Compound(int p0, int p1, int p2, EntVerComp_FLSTR* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLEntityVersionComposition_Compound(int p0, int p1, int p2, EntVerComp_FLSTR* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTEntityVersionComposition(void* p0);

  /// <summary>
  /// Takes six int keys and an untyped output buffer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLEntityVersionComposition(int p0, int p1, int p2, int p3, int p4, int p5, void* p6);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateEntityVersionComposition(EntVerComp_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateEntityVersionComposition(EntVerComp_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteEntityVersionComposition(EntVerComp_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteEntityVersionComposition(EntVerComp_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddEntityVersionComposition(EntVerComp_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entvercomp_RestorePos(int p0, EntVerComp_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int entvercomp_SavePos();

  /// <summary>
  /// The only ReadNEXT declared with a double pointer. As with ioc_ReadFNLEntityProperty, the
  /// caller passes the address of its pointer variable.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTEntityVersion(EntityVersion_FLSTR** p0);

  /// <summary>
  /// Takes two ints, unlike ioc_GetNextEntityTypeId, which takes none.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_GetNextEntityVersionId(int p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLEntityVersion(int p0, int p1, int p2, EntityVersion_FLSTR** p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateEntityVersion(EntityVersion_FLSTR* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateEntityVersion(EntityVersion_FLSTR* p0);

  /// <summary>
  /// Returns short and takes only the EntityVersion key struct, in the same shape as the
  /// entprop_delete_ routines.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entityversion_delete_TypeIdEntityId(EntityVersion_PrimaryKey_s* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteEntityVersion(EntityVersion_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteEntityVersion(EntityVersion_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddEntityVersion(EntityVersion_FLSTR* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entityversion_RestorePos(int p0, EntityVersion_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int entityversion_SavePos();

  /// <summary>
  /// The FromEntity reads take three int keys and an untyped buffer. The plain ModelCrossReference
  /// read below takes seven keys.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTModelCrossReference_FromEntity(int p0, int p1, int p2, void* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLModelCrossReference_FromEntity(int p0, int p1, int p2, void* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTModelCrossReference(void* p0);

  /// <summary>
  /// Takes seven int keys, the widest key list of any read declared here, plus an untyped output
  /// buffer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLModelCrossReference(int p0, int p1, int p2, int p3, int p4, int p5, int p6, void* p7);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateModelCrossReference(MdlXRef_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateModelCrossReference(MdlXRef_FLSTR* p0);

  /// <summary>
  /// Both arguments are MdlXRef_PrimaryKey_s pointers of the same type. The signature alone does
  /// not tell source from target.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlxref_copy_ModelId(MdlXRef_PrimaryKey_s* p0, MdlXRef_PrimaryKey_s* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlxref_delete_ModelIdToTypeIdToEntityId(MdlXRef_PrimaryKey_s* p0);

  /// <summary>
  /// Takes a MdlXRef_FromEntityXRef_s rather than the primary-key struct, so it is keyed
  /// differently from the other mdlxref_delete_ routines.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlxref_delete_fromentity(MdlXRef_FromEntityXRef_s* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlxref_delete_ModelId(MdlXRef_PrimaryKey_s* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteModelCrossReference(MdlXRef_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteModelCrossReference(MdlXRef_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddModelCrossReference(MdlXRef_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlxref_RestorePos(int p0, MdlXRef_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdlxref_SavePos();

  /// <summary>
  /// Opens the ModelEntityHistory calls, which use MdlEntHistory_FLSTR pointers for restore, add,
  /// update and delete.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlenthistory_RestorePos(int p0, MdlEntHistory_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateModelEntityHistory(MdlEntHistory_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddModelEntityHistory(MdlEntHistory_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLModelEntityHistory(int p0, int p1, int p2, int p3, void* p4);

  /// <summary>
  /// Takes three ints, one more than ioc_GetNextEntityVersionId.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_GetNextHistoryId(int p0, int p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdlenthistory_SavePos();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteModelEntityHistory(MdlEntHistory_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTModelEntityHistory(void* p0);

  /// <summary>
  /// Opens the ModelEntityOutput family, one of the three kinds whose Add and Update take an extra
  /// uint.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTModelEntityOutput(void* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLModelEntityOutput(int p0, int p1, int p2, int p3, int p4, int p5, void* p6);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateModelEntityOutput(MdlEntOut_FLSTR* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateModelEntityOutput(MdlEntOut_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteModelEntityOutput(MdlEntOut_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteModelEntityOutput(MdlEntOut_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddModelEntityOutput(MdlEntOut_FLSTR* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlentout_RestorePos(int p0, MdlEntOut_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdlentout_SavePos();

  /// <summary>
  /// The byte* argument hands native code the raw address of a key buffer. If it points into a
  /// managed array, the array must be pinned with fixed for the whole call.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNXTEQModelEntityToTable_Model_TableId_TablePK(int p0, int p1, byte* p2, MdlEntToTbl_FLSTR* p3);

  /// <summary>
  /// Same argument shape as the NXTEQ read above: two ints, a raw byte key and a typed output
  /// record.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFEQModelEntityToTable_Model_TableId_TablePK(int p0, int p1, byte* p2, MdlEntToTbl_FLSTR* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTModelEntityToTable(void* p0);

  /// <summary>
  /// C runtime strncmp compares at most p2 bytes and stops at the first NUL. Test the result
  /// against 0 only, since the sign matters and the size does not. With p2 = 0 it returns 0 without
  /// reading either buffer.
  /// </summary>
  [DllImport("msvcr120", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern int strncmp(byte* p0, byte* p1, uint p2);

  /// <summary>
  /// Takes four int keys, a raw byte key and an untyped output buffer. Both pointers must stay
  /// fixed for the call.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLModelEntityToTable(int p0, int p1, int p2, int p3, byte* p4, void* p5);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateModelEntityToTable(MdlEntToTbl_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateModelEntityToTable(MdlEntToTbl_FLSTR* p0);

  /// <summary>
  /// The same two-key-pointer shape as mdlxref_copy_ModelId, for ModelEntityToTable keys.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlenttotbl_copy_ModelId(MdlEntToTbl_PrimaryKey_s* p0, MdlEntToTbl_PrimaryKey_s* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlenttotbl_delete_ModelIdTypeIdEntityId(MdlEntToTbl_PrimaryKey_s* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlenttotbl_delete_ModelId(MdlEntToTbl_PrimaryKey_s* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteModelEntityToTable(MdlEntToTbl_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteModelEntityToTable(MdlEntToTbl_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddModelEntityToTable(MdlEntToTbl_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlenttotbl_RestorePos(int p0, MdlEntToTbl_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdlenttotbl_SavePos();

  /// <summary>
  /// Opens the ModelEntityVersion family. Its reads use void*, and its add, update and delete calls
  /// use MdlEntVer_FLSTR*.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTModelEntityVersion(void* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLModelEntityVersion(int p0, int p1, int p2, void* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateModelEntityVersion(MdlEntVer_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateModelEntityVersion(MdlEntVer_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlentver_copy_ModelId(MdlEntVer_PrimaryKey_s* p0, MdlEntVer_PrimaryKey_s* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlentver_delete_ModelId(MdlEntVer_PrimaryKey_s* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteModelEntityVersion(MdlEntVer_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteModelEntityVersion(MdlEntVer_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddModelEntityVersion(MdlEntVer_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlentver_RestorePos(int p0, MdlEntVer_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdlentver_SavePos();

  /// <summary>
  /// Takes two ints, matching the shape of ioc_GetNextEntityVersionId.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_GetNextUdmEntityId(int p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTUdmEntity(void* p0);

  /// <summary>
  /// Opens the Udm entity calls on Entity_FLSTR records. They are declared in a different order
  /// from the other families, but with the same kinds of operation.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddUdmEntity(Entity_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entity_RestorePos(int p0, Entity_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateUdmEntity(Entity_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteUdmEntity(Entity_FLSTR* p0);

  /// <summary>
  /// Takes two int keys and an untyped output buffer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLUdmEntity(int p0, int p1, void* p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteUdmEntity(Entity_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int entity_SavePos();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateUdmEntity(Entity_FLSTR* p0);

  /// <summary>
  /// Opens the Udm model calls on MDL_FLSTR records.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdl_SavePos();

  /// <summary>
  /// Takes no arguments, like ioc_GetNextEntityTypeId.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_GetNextUdmModelId();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_DeleteUdmModel(MDL_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdl_RestorePos(int p0, MDL_FLSTR* p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadNEXTUdmModel(void* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanDeleteUdmModel(MDL_FLSTR* p0);

  /// <summary>
  /// Takes a single int key and an untyped output buffer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_ReadFNLUdmModel(int p0, void* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int gxl_CanUpdateUdmModel(MDL_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_AddUdmModel(MDL_FLSTR* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int ioc_UpdateUdmModel(MDL_FLSTR* p0);

  /// <summary>
  /// C runtime strncpy_s copies at most p3 bytes of p2 into p0, which holds p1 bytes, and always
  /// writes a terminating NUL. On error it returns nonzero and sets p0[0] to NUL. For example, p1 =
  /// 8 with p3 = 10 and a ten-byte source does not fit, so the call fails and leaves p0 empty.
  /// </summary>
  [DllImport("msvcr120", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern int strncpy_s(byte* p0, uint p1, byte* p2, uint p3);

  /// <summary>
  /// Win32 WNetGetUniversalNameA takes the local path (p0), an info level (p1), an output buffer
  /// (p2) and an in/out byte size (p3). It returns 0 on success. If the buffer is too small, it
  /// returns ERROR_MORE_DATA (234) and writes the needed size to *p3. SetLastError = true keeps the
  /// error for Marshal.GetLastWin32Error.
  /// </summary>
  [DllImport("Mpr", SetLastError = true, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern uint WNetGetUniversalNameA(byte* p0, uint p1, void* p2, uint* p3);

  /// <summary>
  /// The EntryPoint is fixed to the ANSI export, and p0 is a raw byte root path such as "C:\". The
  /// result is a drive-type code, for example 3 for a fixed disk or 4 for a network drive.
  /// </summary>
  [DllImport("KERNEL32", SetLastError = true, EntryPoint = "GetDriveTypeA", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern uint GetDriveTypeA(byte* p0);

  /// <summary>
  /// C runtime _vsnprintf_s formats into p0, which holds p1 bytes, writing at most p2 characters
  /// from format p3. The va_list p4 is passed as a raw pointer. It returns the number of characters
  /// written, excluding the NUL, or a negative value on error or truncation.
  /// </summary>
  [DllImport("msvcr120", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern int _vsnprintf_s(byte* p0, uint p1, uint p2, byte* p3, byte* p4);

  /// <summary>
  /// The isam routines from here on take raw byte* arguments, so each buffer must be pinned or
  /// unmanaged for the call. Their int or short results are raw statuses.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int RebuildIsam(byte* p0, byte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int openisam(byte* p0, byte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int close_isam_schema(byte* p0);

  /// <summary>
  /// Returns a pointer to an array of ifil pointers. The signature carries no element count, so the
  /// length must come from elsewhere.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern ifil** get_ifils(byte* p0);

  /// <summary>
  /// Commit, rollback and cleanup take no arguments, so they work on whatever transaction state the
  /// native side holds. Only BeginTransaction receives a byte* argument.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public static extern short CommitTransaction();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int PrepareIsamForCTree68(byte* p0, byte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short EndIOLock_schema(byte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int OpenExclusiveIsam(byte* p0, byte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public static extern short RollbackTransaction();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short CancelIOLock_schema(byte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int close_isamFromLocation(byte* p0, byte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short BeginTransaction(byte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int putdoda();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public static extern short CleanUpTransaction();

  /// <summary>
  /// The int is passed by address, so the native side can read or set the caller's int alongside
  /// the returned ifil** array.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern ifil** getAllIFIL(int* p0);

  /// <summary>
  /// Takes a byte* and three ints by value.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int initisam(byte* p0, int p1, int p2, int p3);

  /// <summary>
  /// Returns nothing, so the caller has no status to check after setting the location.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern void setCurrentKBLocation(byte* p0);

  /// <summary>
  /// Returns a raw short pointer. Its lifetime and extent are not stated by the signature.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short* getisam_schema(byte* p0);

  /// <summary>
  /// Begin, End and Cancel IO-lock calls all take the same single byte* argument and return short.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short BeginIOLock_schema(byte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int createisam(byte* p0, byte* p1);

  /// <summary>
  /// Same shape as the other varfield_length calls: no argument, an int result from native state.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public static extern int entprop_varfield_length();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int entprop_varfield_read(void* p0);

  /// <summary>
  /// The first two arguments are short. C# int values therefore need an explicit cast, and anything
  /// outside -32768..32767 changes value when cast.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entityproperty(short p0, short p1, void* p2, EntProp_FLSTR* p3);

  /// <summary>
  /// Takes a short code and a raw byte* buffer, and returns an int.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int err_exit(short p0, byte* p1);

  /// <summary>
  /// Writes through an EntProp_FLSTR pointer with an int by value. There are matching wrtvrec calls
  /// for EntityVersion and ModelEntityOutput.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entprop_wrtvrec(EntProp_FLSTR* p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entityversion(short p0, short p1, void* p2, EntityVersion_FLSTR* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short entityversion_wrtvrec(EntityVersion_FLSTR* p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int entityversion_varfield_read(void* p0);

  /// <summary>
  /// Unlike entityproperty and entityversion, which take an untyped third argument, this one takes
  /// a typed MdlEntOut_PrimaryKey_s pointer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short modelentityoutput(short p0, short p1, MdlEntOut_PrimaryKey_s* p2, MdlEntOut_FLSTR* p3);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern int mdlentout_varfield_read(void* p0);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [PreserveSig]
  public unsafe static extern short mdlentout_wrtvrec(MdlEntOut_FLSTR* p0, int p1);

  /// <summary>
  /// Frees the buffer whose address is stored at the start of a String2Char, not the String2Char
  /// itself. The stored address is left unchanged afterwards, so call this once per allocation.
  /// </summary>
  internal unsafe static void FreeString2Char([In] String2Char* str)
  {
    // The address comes from the first four bytes of the struct, read as a 32-bit int and widened
    // to IntPtr.
    System.IntPtr pointer = new System.IntPtr(*(int*) str);
    // FreeHGlobal pairs with Marshal.AllocHGlobal. It does nothing when the address is zero, so a
    // zeroed field frees nothing.
    System.Runtime.InteropServices.Marshal.FreeHGlobal(pointer);
  }

  /// <summary>
  /// Builds a GXDATE from whole-second date and time parts. DateTime.MinValue maps to the shared
  /// date0 value instead.
  /// </summary>
  internal static GXDATE gxdate_from_DateTime(System.DateTime dateTime)
  {
    // DateTime equality compares ticks only, so MinValue of any Kind returns date0 and skips the
    // conversion below.
    if (dateTime == System.DateTime.MinValue)
      return Module1.date0;
    // Only Local values are converted to UTC; Utc and Unspecified values pass through unchanged.
    // For example, a Local 14:30:15.750 in a zone two hours ahead of UTC becomes 12:30:15.750.
    System.DateTime dateTime1 = dateTime.Kind != System.DateTimeKind.Local ? dateTime : dateTime.ToUniversalTime();
    // Milliseconds are dropped. Continuing the example, get_gxdate receives hour 12, minute 30 and
    // second 15, and the .750 is lost.
    return get_gxdate(dateTime1.Year, dateTime1.Month, dateTime1.Day, dateTime1.Hour, dateTime1.Minute, dateTime1.Second);
  }
}
