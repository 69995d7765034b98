using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using GenexusWrappers;
using SqlLegacyWrapper;
using msclr;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Layers.Data.SQL;

internal partial class Module1
{
	[DllImport("kernelbase", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "??2@YAPAXI@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	[DllImport("msvcr120", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "_CxxThrowException", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "??3@YAXPAX@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?_Unlock@locale@std@@QAEXXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void std_locale__Unlock_void_(void* p0);

	[DllImport("msvcp120", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??4exception@std@@QAEAAV01@ABV01@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* std_exception__operator__std_exception_const__(std.exception* p0, std.exception* p1);

	[DllImport("msvcp120", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??0exception@std@@QAE@ABQBD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* std_exception__exception_char_const___const_(std.exception* p0, byte** p1);

	[DllImport("msvcp120", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??1exception@std@@UAE@XZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void std_exception___exception_void_(std.exception* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??$?1$01@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@IEBAPADXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* std__basic_string_char__std_char_traits_char__std_allocator_char____c_str_void__const_(ATL.dv* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??$?I$0A@@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBAAAD_J@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* std__basic_string_char__std_char_traits_char__std_allocator_char____operator___const_(ATL.dv* p0, int p1);

	[DllImport("kernelbase", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??$?D$0A@@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBAAAD_J@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void std__basic_string_char__std_char_traits_char__std_allocator_char____operator_D_const_(ATL.dv* p0, int p1);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??0CApp@@QAE@XZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* CApp___CApp_void_(ATL.bz* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??$?4DU?$char_traits@D@std@@V?$allocator@D@1@@std@@QEAAAEAV01@QBD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* std__basic_string_char__std_char_traits_char__std_allocator_char____operator__char__std_char_traits_char__std_allocator_char___0___Z(ATL.bz* p0, byte* p1);

	[DllImport("kernelbase", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??$_Tidy@_N@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@AEAAX_N@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void std__basic_string_char__std_char_traits_char__std_allocator_char____Tidy_bool__void__(ATL.bz* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??$?B_NA", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool operator__bool__const___std_basic_string_char__std_char_traits_char__std_allocator_char_____Z(ATL.dv* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??$?YDU?$char_traits@D@std@@V?$allocator@D@2@@0@YA?AV?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@0@ABV10@0@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* std__operator__std_basic_string_char__std_char_traits_char__std_allocator_char___std_basic_string_char__std_char_traits_char__std_allocator_char_____std_basic_string_char__std_char_traits_char__std_allocator_char___Z(ATL.bz* p0, ATL.dv* p1);

	[DllImport("kernelbase", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "LocalFree", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* LocalFree(void* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "DeleteCriticalSection", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("oleaut32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "SysFreeString", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SysFreeString(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int append_att(lvector_s* p0, int p1);

	[DllImport("oleaut32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "SysStringByteLen", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint SysStringByteLen(char* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "AfxThrowOleException", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowOleException(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _com_issue_error(int p0);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "_mbstok", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* _mbstok(byte* p0, byte* p1);

	[DllImport("GXAPI", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?getIniCache@@YAPAVCIniFileCache@@PAD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CIniFileCache* getIniCache(byte* p0);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "strtok", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* strtok(byte* p0, byte* p1);

	[DllImport("oleaut32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "VariantInit", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VariantInit(tagVARIANT* p0);

	[DllImport("kernelbase", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "AfxThrowMemoryException", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowMemoryException();

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "atoi", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int atoi(byte* p0);

	[DllImport("oleaut32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "SysAllocStringByteLen", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern char* SysAllocStringByteLen(byte* p0, uint p1);

	[DllImport("oleaut32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "VariantCopy", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void upd_wrk_model(int p0, int p1, int p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?GetProfileCStringFromINICache@@YAPADPAVCIniFileCache@@PAD001@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* GetProfileCStringFromINICache(CIniFileCache* p0, byte* p1, byte* p2, byte* p3);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?GetProfileIntFromINICache@@YAHPAVCIniFileCache@@PAD00@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetProfileIntFromINICache(CIniFileCache* p0, byte* p1, byte* p2, byte* p3);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?FindEntryInINICache@@YAHPAVCIniFileCache@@PAD0@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FindEntryInINICache(CIniFileCache* p0, byte* p1, byte* p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?GetSectionNamesFromINICache@@YAPAVISectionNamesIterator@@PAVCIniFileCache@@PAD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ISectionNamesIterator* GetSectionNamesFromINICache(CIniFileCache* p0, byte* p1);

	[DllImport("kernelbase", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "InterlockedIncrement", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InterlockedIncrement(int* p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?GxGetLastMsgId@@YAIXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GxGetLastMsgId();

	[DllImport("GXAPI", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?GxGetMsgString@@YAPADI@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* GxGetMsgString(uint p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "?GetRuntimeClass@COleObjectFactoryEx@@SAPAUCRuntimeClass@@XZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CRuntimeClass* COleObjectFactoryEx_GetRuntimeClass();

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??1CStringArray@@QAE@XZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CStringArray___CStringArray_void_(ATL.dv* p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?setCStringN@@YAXPADI0I@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void setCStringN(ATL.dv* p0, byte* p1, int p2, byte* p3, int p4);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* CApp___CApp_IAtlStringMgr___(ATL.bz* p0, ATL.IAtlStringMgr* p1);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.IAtlStringMgr* CApp__GetManager_void__const_(ATL.bz* p0);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "strcpy_s", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s(byte* p0, uint p1, byte* p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??4CApp@@QAEAAV0@ABV0@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* CApp__operator_(ATL.bz* p0, ATL.bz* p1);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?size@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBEIXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int std__basic_string_char__std_char_traits_char__std_allocator_char____size_void__const_(ATL.dv* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int get_view_dsd(int p0, int p1, VIEW_DSD* p2, KEY_DSD* p3);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??0CApp@@QAE@ABV0@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* CApp___CApp_std_basic_string_char__std_char_traits_char__std_allocator_char____const___std_basic_string_char__std_char_traits_char__std_allocator_char___const___Z(ATL.bz* p0, ATL.bz* p1);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?Compare@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBAHPBD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int std__basic_string_char__std_char_traits_char__std_allocator_char____Compare_char__const_(ATL.bz* p0, byte* p1);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?Mid@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBE?AV12@II@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* std__basic_string_char__std_char_traits_char__std_allocator_char____Mid_unsigned_int__unsigned_int__const_(ATL.bz* p0, ATL.bz* p1, int p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?Left@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBE?AV12@I@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* std__basic_string_char__std_char_traits_char__std_allocator_char____Left_unsigned_int__const_(ATL.bz* p0, ATL.bz* p1, int p2);

	[DllImport("kernelbase", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.None, EntryPoint = "AfxThrowInvalidArgException", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowInvalidArgException();

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?SetAtGrow@CStringArray@@QAEXHPBD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CStringArray__SetAtGrow_int__char_const__(CStringArray* p0, int p1, byte* p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?SetAtGrow@CStringArray@@QAEXHABV?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CStringArray__SetAtGrow_int__std_basic_string_char__std_char_traits_char__std_allocator_char____const___Z(CStringArray* p0, int p1, ATL.bz* p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?strlen@@YAIPBD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strlen(byte* p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* CApp__operator_(ATL.bz* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern obj_rec_s* info_obj(int p0, int p1, int p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?RemoveAll@CStringArray@@QAEXXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CStringArray__RemoveAll_void_(CStringArray* p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??4CStringArray@@QAEAAV0@ABV0@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CStringArray* CStringArray__operator_(CStringArray* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void obj_info_del(int p0, int p1, int p2, int p3);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* strncpy(byte* p0, byte* p1, uint p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* CApp__operator_plus_assign_(ATL.bz* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void strip_wh(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* get_usernm();

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _mkdir(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern MDL_FLSTR* mdl_info(int p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?isupper@@YAHD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int isupper(int p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATL.bz* CApp__operator_plus_assign_(ATL.bz* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetNextObjClass(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetFirstObjClass();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern GXDATE obj_update_with(int p0, int p1, int p2, GXDATE p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern GXDATE getsysdate();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void upd_alltables_date(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern byte set_class_len(int p0, int p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int ClassSupports(int p0, ObjOper p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* clss_to_name(int p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "?_strnicmp@@YAHPBD0I@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _strnicmp(byte* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int object_delete(int p0, int p1, int p2);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?SetAll@CDWordArray@@QAEXHK@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CDWordArray__SetAll_int__unsigned_long_(CDWordArray* p0, int p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* str_replace(byte* p0, byte* p1, byte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int set_attgroupID(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int in_vector(lvector_s* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void upd_all_subtypes(int p0, int p1, ATT_FLSTR* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int err_exit(int p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int add_subtype(int p0, byte* p1, byte* p2, byte** p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* translate_num(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void del_attgroup(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int get_group(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void del_grp_composition(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int all_grp_attris(int p0, int p1, lvector_s* p2, lvector_s* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern byte ch_subtype(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void del_msg();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern GXDATE obj_update(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int stored_sub(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void set_msg(byte* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int append_vec(lvector_s* p0, lvector_s* p1, lvector_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* grp_name(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* strcpyp(byte* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetAttGroups(int p0, int p1, lvector_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ATT_FLSTR* attri_info(int p0, int p1);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?iscseq@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QBEHPBD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int std__basic_string_char__std_char_traits_char__std_allocator_char____iscseq_char__const_(ATL.bz* p0, byte* p1);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "_ismbblead", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _ismbblead(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int chkdel_oinf_line(oinf_pkey* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void get_gxdate_fields(GXDATE p0, int* p1, int* p2, int* p3, int* p4, int* p5, int* p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern GXDATE get_gxdate(int p0, int p1, int p2, int p3, int p4, int p5);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "_strdup", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* _strdup(byte* p0);

	[DllImport("msvcp120", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??4logic_error@std@@QAEAAV01@ABV01@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.mv* std_logic_error__operator__std_logic_error_const__(std.mv* p0, std.mv* p1);

	[DllImport("msvcp120", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??1logic_error@std@@UAE@XZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void std_logic_error___logic_error_void_(std.mv* p0);

	[DllImport("msvcp120", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?what@logic_error@std@@UBEPBDXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* std_logic_error__what_void__const_(std.mv* p0);

	[DllImport("msvcp120", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "??4runtime_error@std@@QAEAAV01@ABV01@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.nz* std_runtime_error__operator__std_runtime_error_const__(std.nz* p0, std.nz* p1);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "_vsnprintf", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _vsnprintf(byte* p0, uint p1, byte* p2, byte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int att_redundant(int p0, int p1, tbl_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_DeleteAttribute(ATT_FLSTR* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void undo_usr_redundancy(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_UpdateAttribute(ATT_FLSTR* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_AddAttribute(ATT_FLSTR* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free_names(int p0, byte** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte recalc_formula_type_exp(int p0, int p1, form_s* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_AddGXObject(objint_rec_s* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void obj_timestamp(int p0, int p1, int p2, byte p3, GXDATE p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void change_trn_factflag(int p0, int p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_UpdateGXObject(objint_rec_s* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_DeleteGXObject(objint_rec_s* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_ReadGXObject(int p0, int p1, int p2, objint_rec_s* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int equalset(lvector_s* p0, lvector_s* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int process_trndsd(int p0, int p1, VIEW_DSD* p2, KEY_DSD* p3, VIEW_DSD* p4, KEY_DSD* p5, int p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void undo_trn(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int add_atri(int p0, byte* p1, byte p2, int* p3, byte* p4, byte p5);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern CDWordArray* CDWordArray__CDWordArray_void_(CDWordArray* p0);

	[DllImport("GXAPI", CallingConvention = CallingConvention.ThisCall, CharSet = CharSet.None, EntryPoint = "?RemoveAll@CDWordArray@@QAEXXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void CDWordArray__RemoveAll_void_(CDWordArray* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void def_tables_ind(int p0, lvector_s* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void trn_update(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int rename_temp_tables(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int dir_super(int p0, int p1, sup_tbl_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void def_ind(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void del_mdl(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int class_len(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void create_model(int p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern GXDATE get_objtm(int p0, int p1, int p2, byte p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_ReadNEXTAttribute(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void def_all_ind(int p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void REDTBL_clear();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void red_att_in_tbl(int p0, int p1, lvector_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_ReadAttribute(int p0, int p1, ATT_FLSTR* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void add_usr_redundancy(int p0, int p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_ReadFNLAttribute(int p0, int p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_ReadFNLGXObject(int p0, int p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ioc_ReadNEXTGXObject(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void on_change_model_class_len(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int delete_gxprg(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int val_red_attris(int p0, int p1, lvector_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void all_atris_r(int p0, int p1, lvector_s* p2, lclass_s* p3, lclass_s* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ck_with_atri(int p0, int p1, tbl_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int exist_ck(int p0, svector_s* p1, int* p2, int* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TableBestTrn(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int trnlvltbl(int p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int dir_subor(int p0, int p1, sup_tbl_s* p2);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "malloc", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* malloc(uint p0);

	[DllImport("msvcr120", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.None, EntryPoint = "free", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int push(lvector_s* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int push_ckcmp(ck_comp_s* p0, int p1, svector_s* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int push_s(svector_s* p0, int p1);

	[SpecialName]
	internal unsafe static std._Container_base_aux* Container_base_aux_Assign(std._Container_base_aux* h, std._Container_base_aux* n)
	{
		return h;
	}

	internal unsafe static void* @new(uint __unnamed000, void* _Where)
	{
		return _Where;
	}

	internal unsafe static void DestroyChar(byte* h)
	{
	}

	internal unsafe static byte* AllocatorAddress(std.l* h, byte* _Val)
	{
		return _Val;
	}

	internal unsafe static byte* AllocatorAddressConst(std.l* h, byte* _Val)
	{
		return _Val;
	}

	internal unsafe static std.l* AllocatorConstruct(std.l* h)
	{
		return h;
	}

	[SpecialName]
	internal unsafe static std.l* AllocatorConstruct(std.l* h, std.l* n)
	{
		return h;
	}

	internal unsafe static void AllocatorDeallocate(std.l* h, byte* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void AllocatorConstructAt(std.l* h, byte* _Ptr, byte* _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal unsafe static void AllocatorDestroy(std.l* h, byte* _Ptr)
	{
	}

	internal unsafe static uint AllocatorMaxSize(std.l* h)
	{
		return uint.MaxValue;
	}

	internal unsafe static void ConstructChar(byte* _Ptr, byte* _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal unsafe static byte* _tcstok(byte* _String, byte* _Delimiters)
	{
		return _mbstok(_String, _Delimiters);
	}

	/// <summary>
	/// The out-of-memory HRESULT is raised as a memory exception; every other HRESULT becomes an
	/// OLE exception.
	/// </summary>
	internal static void ThrowHResult(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal unsafe static int CComCriticalSection_Term(ATL.CComCriticalSection* h)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
		return 0;
	}

	/// <summary>
	/// A null source stays null; otherwise the string is duplicated by byte length, and a failed
	/// allocation of a non-null source raises out-of-memory.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComBSTR* CComBSTR_CopyConstruct(ATL.CComBSTR* h, ATL.CComBSTR* src)
	{
		char* n;
		uint p = (uint)(*(int*)src);
		if ((byte)(p == 0u ? 1 : 0) != 0)
		{
			n = null;
		}
		else if (p != 0u)
		{
			n = SysAllocStringByteLen((byte*)(*(int*)src), SysStringByteLen((char*)p));
		}
		else
		{
			n = SysAllocStringByteLen(null, 0u);
		}
		*(int*)h = (int)n;
		if ((byte)(*(int*)src == 0 ? 1 : 0) == 0 && (byte)((n == null) ? 1 : 0) != 0)
		{
			ThrowHResult(-2147024882);
		}
		return h;
	}

	internal unsafe static char* CComBSTR_Copy(ATL.CComBSTR* h)
	{
		uint n = (uint)(*(int*)h);
		if ((byte)(n == 0u ? 1 : 0) != 0)
		{
			return null;
		}
		if (n != 0u)
		{
			return SysAllocStringByteLen((byte*)(*(int*)h), SysStringByteLen((char*)n));
		}
		return SysAllocStringByteLen(null, 0u);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CComBSTR_IsNull(ATL.CComBSTR* h)
	{
		return (byte)(*(int*)h == 0 ? 1 : 0) != 0;
	}

	internal unsafe static void CComBSTR_Destruct(ATL.CComBSTR* h)
	{
		SysFreeString((char*)(*(int*)h));
	}

	/// <summary>
	/// On copy failure the variant is set to an error variant holding the HRESULT before raising,
	/// so the target never stays half-copied.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComVariant* CComVariant_CopyConstruct(ATL.CComVariant* h, ATL.CComVariant* varSrc)
	{
		*(short*)h = 0;
		int n = VariantCopy((tagVARIANT*)h, (tagVARIANT*)varSrc);
		if (n < 0)
		{
			*(short*)h = 10;
			*(int*)((nint)h + 8) = n;
			ThrowHResult(n);
		}
		return h;
	}

	internal unsafe static int CComVariant_Copy(ATL.CComVariant* h, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)h, pSrc);
	}

	internal unsafe static void CComVariant_InternalCopy(ATL.CComVariant* h, tagVARIANT* pSrc)
	{
		int n = VariantCopy((tagVARIANT*)h, pSrc);
		if (n < 0)
		{
			*(short*)h = 10;
			*(int*)((nint)h + 8) = n;
			ThrowHResult(n);
		}
	}

	[SpecialName]
	internal unsafe static ATL.CFileTimeSpan* CFileTimeSpan_CopyConstruct(ATL.CFileTimeSpan* h, ATL.CFileTimeSpan* span)
	{
		*(long*)h = *(long*)span;
		return h;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	[SpecialName]
	internal unsafe static CArchive* CArchive_CopyConstruct(CArchive* h, CArchive* arSrc)
	{
		CApp___CApp_void_((ATL.bz*)((nint)h + 20));
		return h;
	}

	[SpecialName]
	internal unsafe static CDumpContext* CDumpContext_CopyConstruct(CDumpContext* h, CDumpContext* dcSrc)
	{
		return h;
	}

	internal static void CheckComError(int hr)
	{
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	/// <summary>
	/// Shares the source's data block and increments its reference count at offset 8; a null source
	/// is copied as null without counting.
	/// </summary>
	[SpecialName]
	internal unsafe static _bstr_t* bstr_t_CopyConstruct(_bstr_t* h, _bstr_t* s)
	{
		int n = *(int*)s;
		*(int*)h = n;
		if (n != 0)
		{
			InterlockedIncrement((int*)(n + 8));
		}
		return h;
	}

	internal unsafe static void bstr_t_AddRef(_bstr_t* h)
	{
		uint n = (uint)(*(int*)h);
		if (n != 0u)
		{
			InterlockedIncrement((int*)(n + 8u));
		}
	}

	internal unsafe static uint bstr_t_Data_t_AddRef(_bstr_t.Data_t* h)
	{
		_bstr_t.Data_t* n = (_bstr_t.Data_t*)((nint)h + 8);
		InterlockedIncrement((int*)n);
		return (uint)(*(int*)n);
	}

	[SpecialName]
	internal unsafe static _variant_t* variant_t_CopyConstruct(_variant_t* h, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)h);
		int n = VariantCopy((tagVARIANT*)h, (tagVARIANT*)varSrc);
		if (n < 0)
		{
			_com_issue_error(n);
		}
		return h;
	}

	/// <summary>
	/// Transfers ownership: the source handle is zeroed so only the target closes it.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CHandle* CHandle_CopyConstruct(ATL.CHandle* n, ATL.CHandle* h)
	{
		void* p = (void*)(*(int*)h);
		*(int*)h = 0;
		*(int*)n = (int)p;
		return n;
	}

	internal unsafe static void CHandle_Attach(ATL.CHandle* n, void* h)
	{
		*(int*)n = (int)h;
	}

	internal unsafe static void* CHandle_Detach(ATL.CHandle* h)
	{
		int n = *(int*)h;
		*(int*)h = 0;
		return (void*)n;
	}

	internal unsafe static ATL.CAtlReleaseManagedClassFactories* CAtlReleaseManagedClassFactories_Construct(ATL.CAtlReleaseManagedClassFactories* h)
	{
		return h;
	}

	/// <summary>
	/// Ownership of the key moves to the target; the source and the second field of both are
	/// cleared.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CRegKey* CRegKey_CopyConstruct(ATL.CRegKey* h, ATL.CRegKey* key)
	{
		HKEY__* n = (HKEY__*)(*(int*)key);
		*(int*)key = 0;
		*(int*)((nint)key + 4) = 0;
		*(int*)h = (int)n;
		*(int*)((nint)h + 4) = 0;
		return h;
	}

	internal unsafe static HKEY__* CRegKey_Detach(ATL.CRegKey* h)
	{
		int n = *(int*)h;
		*(int*)h = 0;
		*(int*)((nint)h + 4) = 0;
		return (HKEY__*)n;
	}

	internal unsafe static void CRegKey_Attach(ATL.CRegKey* h, HKEY__* hKey)
	{
		*(int*)h = (int)hKey;
		*(int*)((nint)h + 4) = 0;
	}

	internal unsafe static void stringdispid_Destruct(ATL.CComTypeInfoHolder.stringdispid* h)
	{
		SysFreeString((char*)(*(int*)h));
	}

	internal unsafe static CPromptValues* CPromptValues_Construct(CPromptValues* h)
	{
		*(int*)h = 0;
		*(int*)((nint)h + 4) = 0;
		return h;
	}

	[SpecialName]
	internal unsafe static CPromptValues* CPromptValues_Construct(CPromptValues* h, CPromptValues* rOther)
	{
		*(int*)h = *(int*)rOther;
		*(int*)((nint)h + 4) = *(int*)((nint)rOther + 4);
		*(int*)((nint)h + 8) = *(int*)((nint)rOther + 8);
		return h;
	}

	internal unsafe static CPromptValues* CPromptValues_Assign(CPromptValues* h, CPromptValues* rOther)
	{
		*(int*)h = *(int*)rOther;
		*(int*)((nint)h + 4) = *(int*)((nint)rOther + 4);
		*(int*)((nint)h + 8) = *(int*)((nint)rOther + 8);
		return h;
	}

	internal unsafe static void CPromptValues_CopyFrom(CPromptValues* h, CPromptValues* rOther)
	{
		*(int*)h = *(int*)rOther;
		*(int*)((nint)h + 4) = *(int*)((nint)rOther + 4);
		*(int*)((nint)h + 8) = *(int*)((nint)rOther + 8);
	}

	internal unsafe static void CPromptValues_Clear(CPromptValues* h)
	{
		*(int*)h = 0;
		*(int*)((nint)h + 4) = 0;
	}

	[SpecialName]
	internal unsafe static CPromptOptions* CPromptOptions_CopyConstruct(CPromptOptions* h, CPromptOptions* rOther)
	{
		CPromptValues* n, p, q;
		CPromptOptions* s;
		CPromptValues* t;
		// The two value blocks at offsets 4 and 16 are zeroed first and then overwritten with the
		// source's contents, along with the leading field.
		CPromptOptions* first = (CPromptOptions*)((nint)h + 4);
		t = (CPromptValues*)first;
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		s = (CPromptOptions*)((nint)h + 16);
		q = (CPromptValues*)s;
		*(int*)q = 0;
		*(int*)((nint)q + 4) = 0;
		*(int*)h = *(int*)rOther;
		p = (CPromptValues*)s;
		*(int*)p = *(int*)((nint)rOther + 16);
		*(int*)((nint)p + 4) = *(int*)((nint)rOther + 16 + 4);
		*(int*)((nint)p + 8) = *(int*)((nint)rOther + 16 + 8);
		n = (CPromptValues*)first;
		*(int*)n = *(int*)((nint)rOther + 4);
		*(int*)((nint)n + 4) = *(int*)((nint)rOther + 4 + 4);
		*(int*)((nint)n + 8) = *(int*)((nint)rOther + 4 + 8);
		return h;
	}

	internal unsafe static CPromptOptions* CPromptOptions_Assign(CPromptOptions* h, CPromptOptions* rOther)
	{
		*(int*)h = *(int*)rOther;
		*(int*)((nint)h + 16) = *(int*)((nint)rOther + 16);
		*(int*)((nint)h + 16 + 4) = *(int*)((nint)rOther + 16 + 4);
		*(int*)((nint)h + 16 + 8) = *(int*)((nint)rOther + 16 + 8);
		*(int*)((nint)h + 4) = *(int*)((nint)rOther + 4);
		*(int*)((nint)h + 4 + 4) = *(int*)((nint)rOther + 4 + 4);
		*(int*)((nint)h + 4 + 8) = *(int*)((nint)rOther + 4 + 8);
		return h;
	}

	internal unsafe static void CPromptOptions_CopyFrom(CPromptOptions* h, CPromptOptions* rOther)
	{
		*(int*)h = *(int*)rOther;
		*(int*)((nint)h + 16) = *(int*)((nint)rOther + 16);
		*(int*)((nint)h + 16 + 4) = *(int*)((nint)rOther + 16 + 4);
		*(int*)((nint)h + 16 + 8) = *(int*)((nint)rOther + 16 + 8);
		*(int*)((nint)h + 4) = *(int*)((nint)rOther + 4);
		*(int*)((nint)h + 4 + 4) = *(int*)((nint)rOther + 4 + 4);
		*(int*)((nint)h + 4 + 8) = *(int*)((nint)rOther + 4 + 8);
	}

	internal static int ki_canceled()
	{
		return 0;
	}

	/// <summary>
	/// When dates are not to be checked, the target's table dates are reset first so the copy does
	/// not carry stale dates across.
	/// </summary>
	internal static void CopyModelWithDates(int fromModel, int toModel, int bCheckDatesUsed)
	{
		if (bCheckDatesUsed == 0)
		{
			ResetTablesDate(toModel);
		}
		copy_model(fromModel, toModel);
	}

	/// <summary>
	/// The date check result is passed to upd_wrk_model before copying and also decides whether the
	/// target's table dates are reset; always reports 1.
	/// </summary>
	internal static int CopyModel(int fromModel, int toModel)
	{
		int n = CheckModelDates(fromModel, toModel);
		upd_wrk_model(fromModel, toModel, n);
		if (n == 0)
		{
			ResetTablesDate(toModel);
		}
		copy_model(fromModel, toModel);
		return 1;
	}

	internal unsafe static byte* GetMsgString(uint nID)
	{
		return GxGetMsgString(nID);
	}

	internal static uint GetLastMsgId()
	{
		return GxGetLastMsgId();
	}

	internal unsafe static CRuntimeClass* GetOleObjectFactoryRuntimeClass()
	{
		return COleObjectFactoryEx_GetRuntimeClass();
	}

	/// <summary>
	/// Sequential UI gets message 63372; every other UI gets 63373.
	/// </summary>
	internal unsafe static byte* GetUIDescription(CGenerator.eUI ui)
	{
		if (ui == CGenerator.eUI.Sequential)
		{
			return GetMsgString(63372u);
		}
		return GetMsgString(63373u);
	}

	internal unsafe static void CGenerator_Close(CGenerator* h)
	{
		std__basic_string_char__std_char_traits_char__std_allocator_char____Tidy_bool__void__((ATL.bz*)((nint)h + 8));
	}

	internal unsafe static void CGenerator_Reset(CGenerator* h, int nGen)
	{
		*(int*)((nint)h + 4) = nGen;
		CStringArray___CStringArray_void_((ATL.dv*)((nint)h + 8));
	}

	internal unsafe static void CObject_Dump(CObject* h, CDumpContext* dc)
	{
	}

	internal unsafe static void CObject_AssertValid(CObject* h)
	{
	}

	internal unsafe static void CObject_Serialize(CObject* h, CArchive* ar)
	{
	}

	internal unsafe static void CObject_Destruct(CObject* h)
	{
	}

	internal unsafe static CObject* CObject_Construct(CObject* h)
	{
		return h;
	}

	/// <summary>
	/// Level info is stored as info type 19 with a combined sub-key of key id times 10 plus type,
	/// so type must stay below 10 to keep keys distinct. Example: key 3, type 4 gives 34.
	/// </summary>
	internal unsafe static void SaveLevelInfo(int nModelId, int nTrnId, int nKeyId, int nType, byte* sValue)
	{
		SaveString(nModelId, 0, nTrnId, 19, nKeyId * 10 + nType, sValue, 0, 0);
	}

	/// <summary>
	/// Removes all info type 19 for the transaction, that is every level entry written by
	/// SaveLevelInfo.
	/// </summary>
	internal static void ClearLevelInfo(int nModelId, int nTrnId)
	{
		obj_info_del(nModelId, 0, nTrnId, 19);
	}

	/// <summary>
	/// Bounds-checked against the array's element count at offset 8; out-of-range indexes raise the
	/// invalid-argument exception instead of writing.
	/// </summary>
	internal unsafe static void CStringArray_SetAt(CStringArray* h, int nIndex, ATL.bz* newElement)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)h + 8))
		{
			CApp__operator_((ATL.bz*)(nIndex * 4 + *(int*)((nint)h + 4)), newElement);
		}
		else
		{
			AfxThrowInvalidArgException();
		}
	}

	internal unsafe static int CStringArray_GetSize(CStringArray* h)
	{
		return *(int*)((nint)h + 8);
	}

	internal unsafe static ATL.bz* CStringArray_ElementAt(CStringArray* h, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)h + 8))
		{
			return (ATL.bz*)(nIndex * 4 + *(int*)((nint)h + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Writes at index equal to the current count through SetAtGrow, which grows the array by one, so
	/// the new element lands at the end, and returns that index.
	/// </summary>
	internal unsafe static int CStringArray_Add(CStringArray* h, byte* newElement)
	{
		int n = *(int*)((nint)h + 8);
		CStringArray__SetAtGrow_int__char_const__(h, n, newElement);
		return n;
	}

	internal unsafe static int CStringArray_Add(CStringArray* h, ATL.bz* newElement)
	{
		int n = *(int*)((nint)h + 8);
		CStringArray__SetAtGrow_int__std_basic_string_char__std_char_traits_char__std_allocator_char____const___Z(h, n, newElement);
		return n;
	}

	/// <summary>
	/// Only classes 0, 5 and 7 have a length check; every other class reports 0.
	/// </summary>
	internal unsafe static int AnythingChangeWithNewLen(int obj_cl, int nNewLen, ATL.bz* sObjInErr)
	{
		switch (obj_cl)
		{
		case 0:
			return ObjAttChangeWithNewLen(nNewLen, sObjInErr);
		case 5:
			return ObjProcChangeWithNewLen(nNewLen, sObjInErr);
		case 7:
			return ObjTrxChangeWithNewLen(nNewLen, sObjInErr);
		}
		return 0;
	}

	/// <summary>
	/// Reports 0 when the length is unchanged, otherwise sets the new name length for every object
	/// class that supports operation 10, except classes 7 and 6, and reports 1.
	/// </summary>
	internal static int ObjNameLenChanged(int model_id, int nOldLen, int nNewLen)
	{
		int supported;
		if (nNewLen == nOldLen)
		{
			return 0;
		}
		int objClass = GetFirstObjClass();
		if (objClass != -1)
		{
			do
			{
				supported = ClassSupports(objClass, (ObjOper)10);
				if (supported != 0 && objClass != 7 && objClass != 6)
				{
					// The new length is cast to a byte, so lengths above 255 wrap.
					set_class_len(model_id, objClass, (byte)nNewLen);
				}
				objClass = GetNextObjClass(objClass);
			}
			while (objClass != -1);
		}
		return 1;
	}

	internal unsafe static void SetArrayForDeletedTables(CDWordArray* pTablesToDelete)
	{
		*(int*)static_notify_delete_data(4u) = (int)pTablesToDelete;
	}

	/// <summary>
	/// Appends by calling SetAll with the current count as the index and returns that index.
	/// </summary>
	internal unsafe static int CDWordArray_Add(CDWordArray* h, uint newElement)
	{
		int n = *(int*)((nint)h + 8);
		CDWordArray__SetAll_int__unsigned_long_(h, n, newElement);
		return n;
	}

	/// <summary>
	/// Shows a progress message, recomputes stored subtypes for the group, optionally marks the
	/// group object updated, then sets bit 2 in the global flags word before clearing the message.
	/// </summary>
	internal unsafe static void UpdateGroupSubtypes(int model_id, int grp_id, int bTouch)
	{
		// The message buffer lives inside the shared globals at offset 69, so it is overwritten by
		// any other message built the same way.
		byte* bufString = (byte*)((nint)kb_global_variables() + 69);
		sprintf(bufString, GetMsgString(62271u), grp_name(model_id, grp_id));
		set_msg(bufString, 0);
		stored_sub(model_id, grp_id);
		if (bTouch != 0)
		{
			obj_update(model_id, 10, grp_id);
		}
		nint flags = (nint)kb_global_variables() + 8072;
		*(int*)flags = *(int*)flags | 2;
		del_msg();
	}

	/// <summary>
	/// Same message framing as UpdateGroupSubtypes; the message is cleared after ch_subtype
	/// returns, so it stays up for the whole change.
	/// </summary>
	internal unsafe static byte ChangeSubtype(int model_id, int att_id, int bNewSuper, byte* attri_name)
	{
		byte* bufString = (byte*)((nint)kb_global_variables() + 69);
		wsprintfA(bufString, GetMsgString(62269u), attri_name);
		set_msg(bufString, 0);
		byte nNewSuper = ch_subtype(model_id, att_id, bNewSuper);
		del_msg();
		return nNewSuper;
	}

	internal unsafe static int CDWordArray_GetSize(CDWordArray* h)
	{
		return *(int*)((nint)h + 8);
	}

	internal unsafe static int CWordArray_GetSize(CWordArray* h)
	{
		return *(int*)((nint)h + 8);
	}

	/// <summary>
	/// Counts how many bytes of a multibyte string fit in bufferLen without splitting a lead byte
	/// from its trail byte. A lead byte advances the count by two; stops at the terminator or once
	/// the count reaches bufferLen.
	/// </summary>
	internal unsafe static int GetMbcsSafeLength(byte* String, int bufferLen)
	{
		int limit;
		byte* pb;
		byte md1;
		pb = String;
		limit = 0;
		if (0 < bufferLen)
		{
			while (true)
			{
				if ((md1 = *pb) == 0)
				{
					break;
				}
				if (_ismbblead(md1) != 0)
				{
					pb++;
					limit++;
				}
				pb++;
				if (++limit >= bufferLen)
				{
					break;
				}
			}
		}
		// A double-byte character that straddles the limit pushes the count one past bufferLen,
		// and two is taken off so the whole character is dropped. Example: bufferLen 5, bytes a b
		// c d then a lead byte: count becomes 6, result 4.
		if (limit <= bufferLen)
		{
			return limit;
		}
		return limit - 2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringMatches(ATL.bz* str1, byte* psz2)
	{
		int n;
		if (std__basic_string_char__std_char_traits_char__std_allocator_char____iscseq_char__const_(str1, psz2) == 0)
		{
			n = 0;
		}
		else
		{
			n = 1;
		}
		return (byte)n != 0;
	}

	/// <summary>
	/// DateTime.MinValue maps to date0; local times are converted to UTC, other kinds are used as
	/// they are. Sub-second precision is dropped.
	/// </summary>
	internal static GXDATE gxdate_from_DateTime(DateTime dateTime)
	{
		DateTime b;
		if (dateTime == DateTime.MinValue)
		{
			return date0;
		}
		b = ((dateTime.Kind != DateTimeKind.Local) ? dateTime : dateTime.ToUniversalTime());
		return get_gxdate(b.Year, b.Month, b.Day, b.Hour, b.Minute, b.Second);
	}

	/// <summary>
	/// The value is treated as UTC, and SqlDateTime.MinValue is mapped to date0 so an unset
	/// database date does not become a real date.
	/// </summary>
	internal static GXDATE gxdate_from_SqlDateTime(DateTime dateTime)
	{
		DateTime b;
		SqlDateTime sqlDateTimeMinValue;
		b = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
		sqlDateTimeMinValue = SqlDateTime.MinValue;
		if (b == sqlDateTimeMinValue.Value)
		{
			return date0;
		}
		return gxdate_from_DateTime(b);
	}

	/// <summary>
	/// Copies a managed string into a native buffer, treating null as empty. Up to nSize characters
	/// are copied and a terminator is always written, so the buffer must hold nSize plus one bytes.
	/// </summary>
	internal unsafe static void CopyManagedString(byte* to, string from, int nSize)
	{
		string text;
		byte* Pb, pb;
		uint index;
		byte val;
		if (from != null)
		{
			text = from;
		}
		else
		{
			text = "";
		}
		GenexusWrappers.String2Char str2Char = default(GenexusWrappers.String2Char);
		GenexusWrappers.String2Char converter = new GenexusWrappers.String2Char(text);
		bool isCriticalExceptionHandled = false;
		try
		{
			str2Char = converter;
			Pb = (byte*)str2Char;
			pb = to;
			index = 0u;
			if (0u < (uint)nSize)
			{
				do
				{
					val = *Pb;
					*pb = val;
					if (val == 0)
					{
						break;
					}
					index++;
					pb++;
					Pb++;
				}
				while (index < (uint)nSize);
			}
			*(sbyte*)pb = 0;
			isCriticalExceptionHandled = true;
		}
		finally
		{
			if (!isCriticalExceptionHandled)
			{
				((IDisposable)str2Char).Dispose();
			}
		}
		((IDisposable)str2Char).Dispose();
	}

	/// <summary>
	/// Copies at most n bytes and then always writes a terminator, so the destination needs n plus
	/// one bytes; returns the start of the destination.
	/// </summary>
	internal unsafe static byte* StrCopyN(byte* p, byte* q, uint n)
	{
		uint i;
		byte val;
		byte* dest = p;
		i = 0u;
		if (0u < n)
		{
			do
			{
				val = *q;
				*p = val;
				if (val == 0)
				{
					break;
				}
				i++;
				p++;
				q++;
			}
			while (i < n);
		}
		*(sbyte*)p = 0;
		return dest;
	}

	internal static Guid GetObjClassGuid(int objClass)
	{
		return CaldaTro.Common.ObjClass.FromShortObjClass(objClass);
	}

	internal static int GetShortObjClass(ValueType guid)
	{
		return CaldaTro.Common.ObjClass.ToShortObjClass((Guid)guid);
	}

	internal unsafe static byte* LogicErrorWhat(std.logic_error* h)
	{
		return std_logic_error__what_void__const_((std.mv*)((nint)h + 12));
	}

	internal unsafe static byte* RuntimeErrorWhat(std.runtime_error* h)
	{
		return std_logic_error__what_void__const_((std.mv*)((nint)h + 12));
	}

	internal static int __dummy()
	{
		return _charmax;
	}

	internal unsafe static int set_warning(byte* warn)
	{
		return 1;
	}

	internal unsafe static int CDWordArray_GetCount(CDWordArray* h)
	{
		return *(int*)((nint)h + 8);
	}

	internal static void PushTopDate()
	{
		DateStack.Push(getsysdate());
	}

	internal static void PopTopDate()
	{
		DateStack.Pop();
	}

	/// <summary>
	/// Pushes the current system date as the time stamp for this batch of table changes; every
	/// Begin must be paired with one EndTableChanges.
	/// </summary>
	internal unsafe static void BeginTableChanges(CDWordArray* modifiedTables)
	{
		SetArrayForDeletedTables(modifiedTables);
		DateStack.Push(getsysdate());
	}

	/// <summary>
	/// Stamps the modified tables with the date pushed by BeginTableChanges and then pops it, so
	/// the stack must not be popped in between.
	/// </summary>
	internal unsafe static void EndTableChanges(int nModel, int nId, CDWordArray* modifiedTables)
	{
		GXDATE top = DateStack.Top();
		UpdTmObjTables(nModel, top, modifiedTables);
		DateStack.Pop();
	}

	/// <summary>
	/// True when the keys or the tables reached by two view descriptions differ: first key count,
	/// then each key's value and attribute set, then tables in each direction.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ViewDsdChanged(int nModel, VIEW_DSD* old_view_dsd, KEY_DSD* old_key_dsd, VIEW_DSD* view_dsd, KEY_DSD* key_dsd)
	{
		KEY_DSD* source;
		KEY_DSD* ptr;
		int i;
		int count = *(int*)key_dsd;

		if (*(int*)old_key_dsd != count)
		{
			return true;
		}

		// Check key changed
		i = 0;
		if (0 < count)
		{
			source = (KEY_DSD*)((nint)old_key_dsd + 16);
			ptr = (KEY_DSD*)((nint)key_dsd + 12);
			// Both key arrays share one layout, so the old entry is reached by adding the distance
			// between the two base pointers to the new entry's pointer.
			nint offset = (nint)old_key_dsd - (nint)key_dsd;
			do
			{
				if (*(int*)(offset + (nint)ptr) != *(int*)ptr || equalset((lvector_s*)source, (lvector_s*)((nint)ptr + 4)) == 0)
				{
					return true;
				}
				i++;
				// Each key entry is 148 bytes wide; both cursors step together so they stay on the
				// same key index.
				ptr = (KEY_DSD*)((nint)ptr + 148);
				source = (KEY_DSD*)((nint)source + 148);
			}
			while (i < *(int*)key_dsd);
		}

		// Check old view_dsd finds a view that is not contained in new one.
		if (tables_changed(nModel, old_view_dsd, view_dsd))
		{
			return true;
		}

		// Check if view_dsd finds a view that is not contained in old one.
		if (tables_changed(nModel, view_dsd, old_view_dsd))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Stamps the tables with date0 instead of a current date.
	/// </summary>
	internal unsafe static void TouchTables(int nModel, CDWordArray* tables)
	{
		UpdTmObjTables(nModel, date0, tables);
	}

	internal static int get_design_model(int model_id)
	{
		return ((Jalnora.Udm.Framework.Entity)GenexusWrappers.KBContext.GetDesignModel(model_id)).Id;
	}

	internal unsafe static void freemem(void* p)
	{
		delete(p);
	}

	internal unsafe static void* getmem(uint nSize)
	{
		return @new(nSize);
	}

	internal unsafe static void FillTableFromObjToRec(Table table, objint_rec_s* pobjr)
	{
		((Jalnora.Udm.Framework.Entity)table).Id = *(int*)((nint)pobjr + 8);
		((Jalnora.Udm.Framework.Entity)table).Name = new string((sbyte*)((nint)pobjr + 12));
		((Jalnora.Udm.Framework.Entity)table).Description = new string((sbyte*)((nint)pobjr + 148));
	}

	internal static int mdl_SavePos()
	{
		return MODELHelper.SavePosition();
	}

	/// <summary>
	/// The buffer and reread flag are not used; only the saved position is restored, and 0 is
	/// always returned.
	/// </summary>
	internal unsafe static int mdl_RestorePos(int pos, MDL_FLSTR* buffer, int bReread)
	{
		MODELHelper.RestorePosition(pos);
		return 0;
	}

	internal static int obj_SavePos()
	{
		return OBJECTHelper.SavePosition();
	}

	internal unsafe static int obj_RestorePos(int pos, objint_rec_s* buffer, int bReread)
	{
		OBJECTHelper.RestorePosition(pos);
		return 0;
	}

	/// <summary>
	/// Returns the per-connection object stored under *key, creating one with dataType's
	/// parameterless constructor if absent. A zero *key is replaced by a fresh nonzero random key
	/// not yet in use, and the caller's slot is updated so later calls find the same object.
	/// </summary>
	internal unsafe static object GetStaticKBData(int* key, Type dataType)
	{
		Dictionary<int, object> dictModelsInCache;
		msclr.@lock @lock = null;
		object obj = null;
		ConstructorInfo constructor;
		int candidateKey;
		bool found;
		// The whole lookup and creation run under Cache.ThreadLock so two threads on the same
		// connection cannot both create an object for the same key.
		msclr.@lock newLock = new msclr.@lock(Cache.ThreadLock);
		bool isCriticalExceptionHandled = false;
		try
		{
			@lock = newLock;
			dictModelsInCache = (Dictionary<int, object>)GxConnectionProvider.GetCurrentConnectionData(Cache.CACHE_NAME_MANAGED);
			// The dictionary lives in connection data, so each connection gets its own set of
			// cached objects.
			if (dictModelsInCache == null)
			{
				dictModelsInCache = new Dictionary<int, object>();
				GxConnectionProvider.SetCurrentConnectionData(Cache.CACHE_NAME_MANAGED, dictModelsInCache);
			}
			if (*key == 0)
			{
				Random rnd = new Random();
				// Loops until the key is nonzero and unused; Random.Next can return 0 or a key
				// already taken, both of which force another draw.
				while (true)
				{
					candidateKey = *key;
					if (candidateKey != 0 && !dictModelsInCache.ContainsKey(candidateKey))
					{
						break;
					}
					*key = rnd.Next();
				}
			}
			found = dictModelsInCache.TryGetValue(*key, out obj);
			isCriticalExceptionHandled = true;
		}
		finally
		{
			if (!isCriticalExceptionHandled)
			{
				((IDisposable)@lock).Dispose();
			}
		}
		// On a hit the lock is released here because the first try block only releases it on an
		// exception.
		if (found)
		{
			((IDisposable)@lock).Dispose();
			return obj;
		}
		isCriticalExceptionHandled = false;
		try
		{
			// Types without a public parameterless constructor cannot be cached this way and fail
			// with InvalidOperationException, leaving the dictionary unchanged.
			constructor = dataType.GetConstructor(new Type[0]);
			if (constructor == null)
			{
				throw new InvalidOperationException("GetStaticKBData cannot be used with types with no default constructors.");
			}
			obj = constructor.Invoke((object[])null);
			dictModelsInCache.Add(*key, obj);
			isCriticalExceptionHandled = true;
		}
		finally
		{
			if (!isCriticalExceptionHandled)
			{
				((IDisposable)@lock).Dispose();
			}
		}
		((IDisposable)@lock).Dispose();
		return obj;
	}

	/// <summary>
	/// Frees every native block cached for the current connection and then drops both the native
	/// and managed caches, all under the cache lock; the native blocks must come from malloc since
	/// they are released with free.
	/// </summary>
	internal unsafe static void ReleaseKBMemory()
	{
		msclr.@lock @lock = null;
		try
		{
			@lock = new msclr.@lock(Cache.ThreadLock);
			Dictionary<int, IntPtr> dictModelsInCache = (Dictionary<int, IntPtr>)GxConnectionProvider.GetCurrentConnectionData(Cache.CACHE_NAME_NATIVE);
			if (dictModelsInCache != null)
			{
				Dictionary<int, IntPtr>.ValueCollection objsInCache = dictModelsInCache.Values;
				using (Dictionary<int, IntPtr>.ValueCollection.Enumerator enumerator = objsInCache.GetEnumerator())
				{
					if (enumerator.MoveNext())
					{
						do
						{
							IntPtr obj = enumerator.Current;
							free(obj.ToPointer());
						}
						while (enumerator.MoveNext());
					}
				}
				// Cleared after the loop so no dictionary entry outlives the memory it points to.
				dictModelsInCache.Clear();
				GxConnectionProvider.SetCurrentConnectionData(Cache.CACHE_NAME_NATIVE, null);
			}
			GxConnectionProvider.SetCurrentConnectionData(Cache.CACHE_NAME_MANAGED, null);
		}
		finally
		{
			((IDisposable)@lock).Dispose();
		}
	}

	internal static int att_SavePos()
	{
		return ATTRIBUTEHelper.SavePosition();
	}

	internal unsafe static int att_RestorePos(int pos, ATT_FLSTR* buffer, int bReread)
	{
		ATTRIBUTEHelper.RestorePosition(pos);
		return 0;
	}

	internal static int att_class_sub_mdl(int model_id)
	{
		return AttSubtypeCache.att_class_sub_mdl(model_id);
	}

#if ATT_SUBTYPE_LOOKUPS
	// Left out of the build: nothing in the managed code calls get_class_subtype or all_subtypes, and what
	// AttSubtypeCache answers for them (an attribute's subtype class, the two vectors) is in no file.
	internal unsafe static int get_class_subtype(int model_id, int attri, byte* attClass)
	{
		return AttSubtypeCache.get_class_subtype(model_id, attri, attClass);
	}

	internal unsafe static void all_subtypes(int model_id, lvector_s* atris, lvector_s* dom_atris)
	{
		AttSubtypeCache.all_subtypes(model_id, atris, dom_atris);
	}
#endif

	internal static int oinf_SavePos()
	{
		return OBJ_INFOHelper.SavePosition();
	}

	internal unsafe static int oinf_RestorePos(int pos, oinf_rec* buffer, int bReread)
	{
		OBJ_INFOHelper.RestorePosition(pos);
		return 0;
	}

	internal static int vwk_SavePos()
	{
		return VIEW_KEYHelper.SavePosition();
	}

	internal unsafe static int vwk_RestorePos(int pos, VWK_FLSTR* buffer, int bReread)
	{
		VIEW_KEYHelper.RestorePosition(pos);
		return 0;
	}

	internal static int idx_SavePos()
	{
		return INDEXHelper.SavePosition();
	}

	internal unsafe static int idx_RestorePos(int pos, IDX_FLSTR* buffer, int bReread)
	{
		INDEXHelper.RestorePosition(pos);
		return 0;
	}

	internal static int ixa_SavePos()
	{
		return IDX_ATRIHelper.SavePosition();
	}

	internal unsafe static int ixa_RestorePos(int pos, IXA_FLSTR* buffer, int bReread)
	{
		IDX_ATRIHelper.RestorePosition(pos);
		return 0;
	}

	internal unsafe static void after_update_ck(CK_FLSTR* pRecord)
	{
		CK_ATRI_Cache.UpdateKeyIsPrimary(pRecord);
	}

	internal unsafe static void all_cks(int model_id, int table_id, ck_comp_s* cks)
	{
		CK_ATRI_Cache.AllKeys(model_id, table_id, cks);
	}

	internal unsafe static void obt_key_comp(int model_id, int table_id, int ck_num, svector_s* atris_key)
	{
		CK_ATRI_Cache.ObtainKeyComposition(model_id, table_id, ck_num, atris_key);
	}

	internal unsafe static tbl_ck_s* load_next_tbl(int model_id, int tbl_id, int attri, tbl_ck_s* aux_tbl)
	{
		return CK_ATRI_Cache.LoadNextTable(model_id, tbl_id, attri, aux_tbl);
	}

	internal unsafe static void set_key_comp(int model_id, int table_id, int ck_num, svector_s* atris_key)
	{
		CK_ATRI_Cache.SetKeyComposition(model_id, table_id, ck_num, atris_key);
	}

	internal static void reset_tbl()
	{
		CK_ATRI_Cache.RemoveAll();
	}

	/// <summary>
	/// The key cache and table-attribute cache for the table are both invalidated so they cannot
	/// disagree.
	/// </summary>
	internal static void remove_all_ck(int mdl, int tbl)
	{
		CK_ATRI_Cache.RemoveTable(mdl, tbl);
		remove_all_tba(mdl, tbl);
	}

	/// <summary>
	/// Missing model or table in the key cache is not an error; the table-attribute cache is
	/// invalidated either way.
	/// </summary>
	internal static void remove_all_cka(int mdl, int tbl, int ck)
	{
		CK_ATRI_Cache_Model cK_ATRI_Cache_Model = CK_ATRI_Cache.GetModel(mdl, false);
		CK_ATRI_Cache_Table cK_ATRI_Cache_Table = ((cK_ATRI_Cache_Model != null) ? cK_ATRI_Cache_Model.GetTable(tbl, false) : null);
		if (cK_ATRI_Cache_Table != null)
		{
			CK_ATRI_Cache.RemoveTableKey(cK_ATRI_Cache_Table, ck);
		}
		remove_all_tba(mdl, tbl);
	}

	internal static void remove_ck_att(int mdl, int tbl, int ck, int att)
	{
		CK_ATRI_Cache.RemoveTableKeyAttribute(mdl, tbl, ck, att);
		remove_all_tba(mdl, tbl);
	}

	/// <summary>
	/// Serves table-attribute reads from a per-model, per-table cache: fun 8 clears the whole
	/// cache, fun 4 loads a table's attribute list on first use and returns its first entry, fun 6
	/// returns the entry after the one named in the record. Returns 0 when a record was written and
	/// 3 when the list is exhausted; any other fun, a key_id other than 1, or a null or zero-model
	/// or zero-table key throws.
	/// </summary>
	internal unsafe static int ReadTableAttributesCached(int fun, int key_id, TBA_ATTRI_s* pKey, TBATT_FLSTR* pRecord)
	{
		List<TBA_REC_Holder> attributes;
		TBA_REC_Holder rec;
		Dictionary<int, List<TBA_REC_Holder>> dicTables = null;
		int i, next;
		attributes = null;
		if (fun == 8)
		{
			TBL_ATRI_Cache.Cache().Clear();
			return 0;
		}
		switch (fun)
		{
		case 4:
		case 6:
			if (key_id != 1)
			{
				throw new ArgumentException("tbl_atri_cached: Invalid key_id");
			}
			if (pKey != null)
			{
				int model_id, table_id, origTable;
				int result;
				int model = *(int*)pKey;
				if (model != 0)
				{
					int table = *(int*)((nint)pKey + 4);
					if (table != 0)
					{
						model_id = model;
						table_id = table;
						// Read before the record is overwritten: on fun 6 this is the table_id the
						// caller got from the previous call, and it is the only cursor this cache
						// keeps.
						origTable = *(int*)((nint)pRecord + 4);

						if (!TBL_ATRI_Cache.Cache().TryGetValue(model_id, out dicTables))
						{
							dicTables = new Dictionary<int, List<TBA_REC_Holder>>();
							TBL_ATRI_Cache.Cache()[model_id] = dicTables;
						}

						// A table is loaded only through fun 4, which walks the native reader to
						// the end once and stores every row, so later calls never touch the store
						// until the cache is cleared or the entry removed.
						if (!dicTables.TryGetValue(table_id, out attributes))
						{
							if (fun == 4)
							{
								attributes = new List<TBA_REC_Holder>();
								// The native reader fills pRecord as it goes, so pRecord holds the
								// last row read when the loop ends; the origTable cursor was
								// captured above for that reason.
								result = tbl_atri(4, 1, (void*)pKey, pRecord);
								if (result == 0)
								{
									do
									{
										rec = new TBA_REC_Holder();
										rec.ReadFrom(pRecord);
										attributes.Add(rec);
										result = tbl_atri(6, 1, (void*)pKey, pRecord);
									}
									while (result == 0);
								}

								// An empty list is cached too, so a table with no attributes
								// answers 3 from then on without reading the store again.
								dicTables[table_id] = attributes;
							}
							else
							{
								// Fun 6 on a table that was never loaded has no cursor position to
								// continue from, so it is rejected rather than silently starting
								// over.
								throw new InvalidOperationException(
									"tbl_atri_cached: NXTEQ not valid in this context, REDFEQ should have been called previously.");
							}
						}

						next = 0;
						if (fun == 6)
						{
							if (origTable == 0)
							{
								throw new ArgumentException(
									"tbl_atri_cached: NXTEQ must be called with the last table returned as table_id of TBA_REC.");
							}
							// Linear search for the previous entry by table_id; if two entries
							// share a table_id, the scan stops at the first and iteration resumes
							// after it. Example: entries with table_ids 5, 9, 12 and origTable 9
							// give next = 2, returning the entry for 12.
							i = 0;
							while (i < attributes.Count && attributes[i].table_id != origTable)
							{
								i++;
							}
							if (i >= attributes.Count)
							{
								throw new ArgumentException(
									"tbl_atri_cached: Last table returned as table_id of TBA_REC is not valid in call with NXTEQ.");
							}
							next = i + 1;
						}

						// Model and table ids are written before WriteTo so the record always
						// carries the key it was looked up by, whatever WriteTo copies.
						if (next < attributes.Count)
						{
							*(int*)pRecord = model_id;
							*(int*)((nint)pRecord + 8) = table_id;
							attributes[next].WriteTo(pRecord);
							return 0;
						}
						return 3;
					}
				}
			}
			throw new ArgumentException("tbl_atri_cached: Invalid pKey");
		}
		throw new ArgumentException("tbl_atri_cached: Invalid fun");
	}

	internal unsafe static int tbl_atri_cached(int fun, int key_id, TBA_ATTRI_s* pKey, TBATT_FLSTR* pRecord)
	{
		return ReadTableAttributesCached(fun, key_id, pKey, pRecord);
	}

#if ALL_ATRIS
	// Left out of the build: nothing in the managed code calls all_atris or all_atris_f, and what
	// CacheTableAttributes.all_atris_f's inferredOption selects among a table's attributes is in no file.
	/// <summary>
	/// Uses inferred option 1 by default.
	/// </summary>
	internal unsafe static int all_atris(int model_id, int table_id, lvector_s* atris)
	{
		return CacheTableAttributes.all_atris_f(model_id, table_id, atris, 1);
	}

	internal unsafe static int all_atris_f(int model_id, int table_id, lvector_s* atris, int inferredOption)
	{
		return CacheTableAttributes.all_atris_f(model_id, table_id, atris, inferredOption);
	}
#endif

	internal static void reset_tba_tbl()
	{
		CacheTableAttributes.reset_tba_tbl();
	}

	internal static void remove_all_tba(int mdl, int tbl)
	{
		CacheTableAttributes.remove_all_tba(mdl, tbl);
	}

	internal static void remove_tbl_att(int mdl, int tbl, int att)
	{
		CacheTableAttributes.remove_tbl_att(mdl, tbl, att);
	}

	/// <summary>
	/// Inserting an attribute drops the table's whole cached attribute list so it is rebuilt on
	/// next read.
	/// </summary>
	internal static void insert_tbl_att(int mdl, int tbl, int att)
	{
		CacheTableAttributes.remove_all_tba(mdl, tbl);
	}

	/// <summary>
	/// Same cached read protocol as for table attributes, but for object info keyed by model and
	/// referenced object: fun 8 clears, fun 4 loads and returns the first row, fun 6 continues
	/// after the obj_id in the record. Only keys whose second field is 999 are accepted; anything
	/// else falls through to the invalid-key exception.
	/// </summary>
	internal unsafe static int ReadObjectInfoCached(int fun, int key_id, oinf_attk* pKey, oinf_rec* pRecord)
	{
		List<OINF_REC_Holder> objInfoByModelByObject;
		OINF_REC_Holder rec;
		Dictionary<int, List<OINF_REC_Holder>> dicObjInfoByModel = null;
		int i, next;
		objInfoByModelByObject = null;
		if (fun == 8)
		{
			OBJ_INFO_Cache.Cache().Clear();
			return 0;
		}
		switch (fun)
		{
		case 4:
		case 6:
			if (key_id != 1)
			{
				throw new ArgumentException("obj_info_cached: Invalid key_id");
			}
			if (pKey != null)
			{
				int model_id, ref_id, old_obj;
				int result;
				int model = *(int*)pKey;
				if (model != 0 && *(int*)((nint)pKey + 4) == 999)
				{
					int refObj = *(int*)((nint)pKey + 8);
					// A zero referenced object means there is nothing to look up, so it reports
					// end-of-data (3) instead of throwing.
					if (refObj == 0)
					{
						return 3;
					}
					model_id = model;
					ref_id = refObj;
					// Captured before pRecord is reused by the native reader; on fun 6 it marks
					// where the previous call stopped.
					old_obj = *(int*)((nint)pRecord + 8);
					if (!OBJ_INFO_Cache.Cache().TryGetValue(model_id, out dicObjInfoByModel))
					{
						dicObjInfoByModel = new Dictionary<int, List<OINF_REC_Holder>>();
						OBJ_INFO_Cache.Cache()[model_id] = dicObjInfoByModel;
					}
					if (!dicObjInfoByModel.TryGetValue(ref_id, out objInfoByModelByObject))
					{
						if (fun == 4)
						{
							objInfoByModelByObject = new List<OINF_REC_Holder>();
							result = obj_info(4, 1, (void*)pKey, pRecord);
							if (result == 0)
							{
								do
								{
									rec = new OINF_REC_Holder();
									rec.ReadFrom(pRecord);
									objInfoByModelByObject.Add(rec);
									result = obj_info(6, 1, (void*)pKey, pRecord);
								}
								while (result == 0);
							}
							dicObjInfoByModel[ref_id] = objInfoByModelByObject;
						}
						else
						{
							throw new InvalidOperationException(
								"obj_info_cached: NXTEQ not valid in this context, REDFEQ should have been called previously.");
						}
					}

					next = 0;
					if (fun == 6)
					{
						if (old_obj == 0)
						{
							throw new ArgumentException(
								"obj_info_cached: NXTEQ must be called with the last object returned as obj_id of OINF_REC.");
						}
						i = 0;
						// The cursor is located by obj_id, so the first entry with a matching
						// obj_id decides where iteration continues.
						while (i < objInfoByModelByObject.Count && objInfoByModelByObject[i].obj_id != old_obj)
						{
							i++;
						}
						if (i >= objInfoByModelByObject.Count)
						{
							throw new ArgumentException(
								"obj_info_cached: Last object returned as obj_id of OINF_REC is not valid in call with NXTEQ.");
						}
						next = i + 1;
					}
					if (next < objInfoByModelByObject.Count)
					{
						*(int*)pRecord = model_id;
						*(int*)((nint)pRecord + 28) = 999;
						*(int*)((nint)pRecord + 32) = ref_id;
						objInfoByModelByObject[next].WriteTo(pRecord);
						return 0;
					}
					return 3;
				}
			}
			throw new ArgumentException("obj_info_cached: Invalid pKey");
		}
		throw new ArgumentException("obj_info_cached: Invalid fun");
	}

	internal unsafe static int obj_info_cached(int fun, int key_id, oinf_attk* pKey, oinf_rec* pRecord)
	{
		return ReadObjectInfoCached(fun, key_id, pKey, pRecord);
	}

	/// <summary>
	/// Drops one referenced object's cached rows so the next fun 4 rereads them; nothing happens
	/// when the model was never cached.
	/// </summary>
	internal static void clear_obj_info_cache(int model_id, int ref_id)
	{
		Dictionary<int, List<OINF_REC_Holder>> dictModelInCache = null;
		if (OBJ_INFO_Cache.Cache().TryGetValue(model_id, out dictModelInCache))
		{
			dictModelInCache.Remove(ref_id);
		}
	}

	internal static int ocls_SavePos()
	{
		return OBJ_CLSSHelper.SavePosition();
	}

	internal unsafe static int ocls_RestorePos(int pos, ocls_rec* buffer, int bReread)
	{
		OBJ_CLSSHelper.RestorePosition(pos);
		return 0;
	}

	internal static int objupd_SavePos()
	{
		return OBJ_UPDHelper.SavePosition();
	}

	internal unsafe static int objupd_RestorePos(int pos, obj_upd_rec_s* buffer, int bReread)
	{
		OBJ_UPDHelper.RestorePosition(pos);
		return 0;
	}

	internal static int cka_SavePos()
	{
		return CK_ATRIHelper.SavePosition();
	}

	internal unsafe static int cka_RestorePos(int pos, CKATT_FLSTR* buffer, int bReread)
	{
		CK_ATRIHelper.RestorePosition(pos);
		return 0;
	}

	internal static int tba_SavePos()
	{
		return TBL_ATRIHelper.SavePosition();
	}

	internal unsafe static int tba_RestorePos(int pos, TBATT_FLSTR* buffer, int bReread)
	{
		TBL_ATRIHelper.RestorePosition(pos);
		return 0;
	}

	/// <summary>
	/// Info type 0 deletes all info of the object; any other type deletes only that type, passed as
	/// a byte.
	/// </summary>
	internal static int obj_info_del_partial(int model_id, int obj_class, int obj_id, int info_type)
	{
		if (info_type == 0)
		{
			obj_info_del_obj_id(model_id, obj_class, obj_id);
		}
		else
		{
			obj_info_del_info_type(model_id, obj_class, obj_id, (byte)info_type);
		}
		return 0;
	}

	internal static int ck_SavePos()
	{
		return CKHelper.SavePosition();
	}

	internal unsafe static int ck_RestorePos(int pos, CK_FLSTR* buffer, int bReread)
	{
		CKHelper.RestorePosition(pos);
		return 0;
	}

	internal static int tbl_SavePos()
	{
		return TABLESHelper.SavePosition();
	}

	internal unsafe static int tbl_RestorePos(int pos, TBL_FLSTR* buffer, int bReread)
	{
		TABLESHelper.RestorePosition(pos);
		return 0;
	}

	internal static int vwd_SavePos()
	{
		return TRN_DSDHelper.SavePosition();
	}

	internal unsafe static int vwd_RestorePos(int pos, VWD_FLSTR* buffer, int bReread)
	{
		TRN_DSDHelper.RestorePosition(pos);
		return 0;
	}
}
