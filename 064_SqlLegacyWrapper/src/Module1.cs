/*
 * Exposes managed knowledge-base lookups, parsing, caches and progress listeners to native code as
 * static methods of one partial class, and declares the native entry points this code calls in
 * turn. Native callers pass raw structures that are read and written as 32-bit words at fixed
 * offsets. Slots of type t_reftype are matched or filled through putint_d, puttxt_d and
 * putfunctor_d, and fixed-size text buffers through StrNCpy; query wrappers mostly answer 1 or 0.
 * Two paged lookups, obj_info_cached and tbl_atri_cached, load all matching records for a key into
 * nested dictionaries on the first request and then hand them out one at a time. The rest runs
 * module start-up and unload: a handle holding the current failure message, a reference-counted
 * lock, exit-list blocks, and flags that DomainUnload and Initialize read and update.
 */
using Jalnora.Udm.Framework;
using System;
using System.Runtime.InteropServices;
using Jalnora.Udm.Layers.Data.SQL;

internal partial class Module1
{
	/// <summary>
	/// Each static below carries FixedAddressValueType, which keeps the field at one address for
	/// the life of the domain so native code can hold a pointer to it. uninitialized is swapped
	/// from 0 to 1 by Interlocked.Exchange in DomainUnload, so that method's teardown runs at most
	/// once until InitUninitialized resets it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static int uninitialized;

	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static c.Progress.State initializedPerAppDomain;

	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static bool isDefaultDomain;

	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static c.Progress.State initializedNative;

	/// <summary>
	/// DomainUnload does nothing while this stays 0; InitInitialized puts it back to 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static int initialized;

	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static c.Progress.State initializedVtables;

	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static c.Progress.State initializedPerProcess;

	/// <summary>
	/// __exit_list_size_app_domain, __onexitbegin_app_domain and __onexitend_app_domain are set
	/// together by _initatexit_app_domain: begin receives the encoded pointer to a 128-byte
	/// AllocHGlobal block, end starts equal to begin, and the size is set to 32.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static uint __exit_list_size_app_domain;

	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// GetLockHandle turns a non-null value here into a boxed GCHandle; InitializeLock sets it to
	/// null before passing a new lock object to acn.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Counts InitializeLock calls not yet matched by ReleaseLockRef; the call that brings it to 0
	/// runs acp.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()]
	internal static int lockRefCount;

	/// <summary>
	/// The extern declarations bind native entry points. Those with DllImport name a calling
	/// convention, and the ThisCall ones, such as StringConstruct or ByteArraySetSize, take the
	/// native object pointer as their first argument. SuppressUnmanagedCodeSecurity on each of them
	/// skips the runtime's security stack walk on every call.
	/// </summary>
	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static ATL.aj* StringConstruct(ATL.aj* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int _putenv_s(sbyte* p0
		, sbyte* p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* @new(uint p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0
		);

	/// <summary>
	/// Declarations marked Unmanaged and PreserveSig without DllImport are implemented in native
	/// code and carry no library binding; PreserveSig keeps their signatures exactly as declared.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void prolog_assert(sbyte* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static sbyte* get_exepath();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void AfxThrowOleException(int p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int CancelProlog();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static AFX_MAINTAIN_STATE2* MaintainStateConstruct(AFX_MAINTAIN_STATE2* p0
		, AFX_MODULE_STATE* p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void delete(void* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static uint GetLastError();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void DeleteArray(void* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static sbyte* prolog_call(sbyte* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int i_close_xml_file();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ResetKeywords();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int WideCharToMultiByte(uint p0
		, uint p1
		, char* p2
		, int p3
		, sbyte* p4
		, int p5
		, sbyte* p6
		, int* p7
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void AfxThrowMemoryException();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int AfxDeactivateActCtx(uint p0
		, uint p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static uint FormatMessageA(uint p0
		, void* p1
		, uint p2
		, uint p3
		, sbyte* p4
		, uint p5
		, sbyte** p6
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static CGxSpecifierCommon* SpecifierCommonConstruct(CGxSpecifierCommon* p0
		, sbyte* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int SpecifierCommonCommandA(CGxSpecifierCommon* p0
		, sbyte* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int SpecifierCommonCommandB(CGxSpecifierCommon* p0
		, sbyte* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int SpecifierCommonCommandC(CGxSpecifierCommon* p0
		, sbyte* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int SpecifierCommonSetPair(CGxSpecifierCommon* p0
		, short p1
		, short p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int SpecifierCommonSetValue(CGxSpecifierCommon* p0
		, short p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int set_warning(sbyte* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ResetPrivateProfile();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* NewArray(uint p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static GXplorerSpecifier* ExplorerSpecifierConstruct(GXplorerSpecifier* p0
		, sbyte* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int ExplorerSpecifierRunFull(GXplorerSpecifier* p0
		, short p1
		, short p2
		, sbyte* p3
		, sbyte* p4
		, sbyte* p5
		, sbyte* p6
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int ExplorerSpecifierRun(GXplorerSpecifier* p0
		, short p1
		, short p2
		, sbyte* p3
		, sbyte* p4
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void clearIniCaches();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static AFX_MODULE_STATE* AfxGetStaticModuleState();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void prolog_call_cut();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static sbyte* prolog_call_backtrack();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static byte* strncpy(byte* p0
		, byte* p1
		, uint p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int push(lvector_s* p0
		, int p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int push_ckcmp(ck_comp_s* p0
		, int p1
		, svector_s* p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int push_s(svector_s* p0
		, int p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* malloc(uint p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void free(void* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int _strnicmp(byte* p0
		, byte* p1
		, uint p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int class_len(int p0
		, int p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int strcpy_s(sbyte* p0
		, uint p1
		, sbyte* p2
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static sbyte* GetStringBuffer(ATL.al* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static ATL.aj* StringAssign(ATL.aj* p0
		, sbyte* p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void StringDestruct(ATL.aj* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int GetIsTextGenerator();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int GetIsWebGenerator();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void freestring(sbyte* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static sbyte* makestring(t_reftype* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void deleteref(t_reftype* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void newreftype(int p0
		, int p1
		, t_reftype** p2
		, int p3
		, int p4
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void SetSpecListener(iSpecListener* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* _getFiberPtrId();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void _amsg_exit(int p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void __security_init_cookie();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void Sleep(uint p0
		);

	/// <summary>
	/// Initialize rethrows failures through the two-argument ThrowModuleLoadException with the
	/// stored stage message, while Cleanup uses ThrowNestedModuleLoadException to carry both the
	/// original and the cleanup exception.
	/// </summary>
	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ThrowModuleLoadException(string p0
		, System.Exception p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ThrowModuleLoadException(string p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ThrowModuleLoadFailure();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ThrowNestedModuleLoadException(System.Exception p0
		, System.Exception p1
		);

	/// <summary>
	/// InitializeUninitializer passes DomainUnload here so it runs when the domain unloads.
	/// </summary>
	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void RegisterModuleUninitializer(System.EventHandler p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void _cexit();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0
		);

	/// <summary>
	/// _initatexit_m and _initatexit_app_domain store their freshly allocated blocks only in the
	/// form returned by _encode_pointer.
	/// </summary>
	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* _encode_pointer(void* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* _decode_pointer(void* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* _encoded_null();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void terminate();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int putint_c(int p0
		, t_reftype* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int get_group(int p0
		, int p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int putatm_c(byte* p0
		, uint p1
		, t_reftype* p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int putfunctor_c(byte* p0
		, uint p1
		, int p2
		, t_reftype* p3
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int getfuncarg_c(t_reftype* p0
		, int p1
		, t_reftype** p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int next_group();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static CRuntimeClass* GetObjectRuntimeClass();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void* LocalFree(void* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void AfxThrowInvalidArgException();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void ByteArraySetSize(CByteArray* p0
		, int p1
		, int p2
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void AfxTryCleanup();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void WordArraySetSize(CWordArray* p0
		, int p1
		, int p2
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static uint GetTempFileNameA(sbyte* p0
		, sbyte* p1
		, uint p2
		, sbyte* p3
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void _com_issue_error(int p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static AFX_DISPMAP* GetDispatchMap();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static AFX_INTERFACEMAP* GetInterfaceMap();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static ATL.aj* StringConstruct(ATL.aj* p0
		, sbyte* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static CRuntimeClass* GetExceptionRuntimeClass();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static CRuntimeClass* GetTreeExceptionRuntimeClass();

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void DestroyStdObject(std.ff* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static std.exception* ExceptionCopyConstruct(std.exception* p0
		, std.exception* p1
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void ExceptionDestruct(std.exception* p0
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int strncpy_s(sbyte* p0
		, uint p1
		, sbyte* p2
		, uint p3
		);

	[DllImport("", EntryPoint="", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static sbyte* _strdup(sbyte* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void get_gxdate_fields(GXDATE p0
		, int* p1
		, int* p2
		, int* p3
		, int* p4
		, int* p5
		, int* p6
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static GXDATE get_gxdate(int p0
		, int p1
		, int p2
		, int p3
		, int p4
		, int p5
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void set_specifier_output_file(sbyte* p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ClearTranslateExceptionsCache();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void AssertModelInfo(int p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void SetModelsAndPlatform(int p0
		, int p1
		, int p2
		, int p3
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void SetSpecModel(int p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static MDL_FLSTR* mdl_info(int p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void ResetModel();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static int win_init_de(int p0
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern static void CleanUpSource();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int gettxt_c(t_reftype* p0
		, sbyte* p1
		, uint* p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int ltois(t_reftype* p0
		, lvector_s* p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int puttxt_c(sbyte* p0
		, uint p1
		, t_reftype* p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void att_type_str(ATT_FLSTR* p0
		, sbyte* p1
		, uint p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static void free_names(int p0
		, sbyte** p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int append_att(lvector_s* p0
		, int p1
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static sbyte load_formula(int p0
		, int p1
		, form_s* p2
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int getfunctor_c(t_reftype* p0
		, sbyte* p1
		, uint* p2
		, int* p3
		);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity()]
	public extern unsafe static int getint_c(t_reftype* p0
		, int* p1
		);

	internal static unsafe void DeleteObject(void* p)
	{
		delete(p);
	}

	/// <summary>
	/// Passes the first 32-bit word at a to DeleteArray as the pointer to release.
	/// </summary>
	internal static unsafe void DestroyArrayHolder(ak* a)
	{
		DeleteArray((void*)(*(int*)a));
	}

	/// <summary>
	/// Serves obj_info lookups from OBJ_INFO_Cache, keyed first by the key's first int and then by
	/// its int at offset 8, each pair mapping to the full list of matching records. The first fun 4
	/// for a pair pulls every record from obj_info into OINF_REC_Holder snapshots; later fun 4
	/// calls restart at the first cached record, and fun 6 continues after the record the caller
	/// last received. Returns 0 with a record written to pRecord, or 3 when none remains; invalid
	/// arguments throw instead of returning a code.
	/// </summary>
	internal static unsafe int ObjInfoCachedCore(int fun, int key_id, oinf_attk* pKey, oinf_rec* pRecord)
	{
		// fun 8 empties the whole cache for all keys, 4 and 6 read through it, and any other value
		// throws.
		switch (fun)
		{
			case 8:
			{
				OBJ_INFO_Cache.Cache().Clear();
				return 0;
			}
			case 4:
			case 6:
			{
				// Only key_id 1 is supported; the key layout read below depends on it.
				if (key_id != 1)
				{
					throw new System.ArgumentException("obj_info_cached: Invalid key_id");
				}

				if (pKey != null)
				{
					int keyFirst;
					keyFirst = *(int*)(pKey);
					// The key is accepted only when its first int is non-zero and the int at
					// offset 4 equals 999; a null key or one failing this test falls through to
					// the Invalid pKey exception at the end of the case.
					if (keyFirst != 0 && *(int*)((nint)pKey + 4) == 999)
					{
						int keySecond;
						keySecond = *(int*)((nint)pKey + 8);
						// A zero second component is not an error: it returns 3, the same code
						// used when no record remains, without touching the cache.
						if (keySecond == 0)
						{
							return 3;
						}

						int outerKey;
						int innerKey;
						outerKey = keyFirst;
						innerKey = keySecond;
						int lastId;
						// lastId is the int at offset 8 of the caller's record, read before
						// anything is written to pRecord; only fun 6 uses it, comparing it with
						// each cached holder's obj_id.
						lastId = *(int*)((nint)pRecord + 8);
						System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<OINF_REC_Holder>> byOuter;
						byOuter = default(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<OINF_REC_Holder>>);

						// The dictionary for outerKey is created and stored before the inner
						// lookup, so a call that throws afterwards still leaves an empty entry for
						// outerKey.
						if (!(OBJ_INFO_Cache.Cache().TryGetValue(outerKey, out byOuter)))
						{
							byOuter = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<OINF_REC_Holder>>();
							OBJ_INFO_Cache.Cache()[outerKey] = byOuter;
						}

						System.Collections.Generic.List<OINF_REC_Holder> records;
						records = default(System.Collections.Generic.List<OINF_REC_Holder>);

						if (!(byOuter.TryGetValue(innerKey, out records)))
						{
							// Only fun 4 may populate a missing innerKey: it calls obj_info once
							// with 4 and then with 6 until a non-zero return, snapshotting pRecord
							// after each success. If the first call already fails, the empty list
							// is still cached, so later fun 4 calls for the same pair return 3
							// without asking obj_info again.
							if (fun == 4)
							{
								records = new System.Collections.Generic.List<OINF_REC_Holder>();
								int rc;
								rc = obj_info(4, 1, (void*)pKey, pRecord);
								if (rc == 0)
								{
									// pRecord is the buffer obj_info writes each step into, so
									// ReadFrom has to copy it before the next obj_info call
									// overwrites it.
									do
									{
										OINF_REC_Holder holder;
										holder = new OINF_REC_Holder();
										holder.ReadFrom(pRecord);
										records.Add(holder);
										rc = obj_info(6, 1, (void*)pKey, pRecord);
									}
									while (rc == 0);
								}

								byOuter[innerKey] = records;
							}
							else
							{
								// After a fun 8 clear, fun 6 on a pair throws here until fun 4 has
								// loaded that pair again; it never queries obj_info itself.
								throw new System.InvalidOperationException("obj_info_cached: NXTEQ not valid in this context, REDFEQ should have been called previously.");
							}
						}

						int start;
						start = 0;

						// fun 4 always answers from index 0, even when the list was already
						// cached; fun 6 resumes right after the record whose obj_id equals lastId.
						if (fun == 6)
						{
							if (lastId == 0)
							{
								throw new System.ArgumentException("obj_info_cached: NXTEQ must be called with the last object returned as obj_id of OINF_REC.");
							}

							// Example: cached obj_ids 10, 20, 30. lastId 20 matches index 1, start
							// becomes 2 and the record for 30 is written with return 0; lastId 30
							// gives start 3, which fails the bound check and returns 3; lastId 99
							// leaves start at 0 and throws below. With duplicate obj_ids the first
							// match wins.
							for (int i = 0; i < records.Count; ++i)
							{
								if (records[i].obj_id == lastId)
								{
									start = i + 1;
									break;
								}
							}

							// A match always sets start to at least 1, so start still being 0 here
							// means lastId matched no cached record.
							if (start == 0)
							{
								throw new System.ArgumentException("obj_info_cached: Last object returned as obj_id of OINF_REC is not valid in call with NXTEQ.");
							}
						}

						// The key fields are written at offsets 0, 28 and 32 before WriteTo copies
						// the cached record into the same buffer.
						if (start < records.Count)
						{
							*((int*)(pRecord)) = outerKey;
							*((int*)((nint)pRecord + 28)) = 999;
							*((int*)((nint)pRecord + 32)) = innerKey;
							records[start].WriteTo(pRecord);
							return 0;
						}

						return 3;
					}
				}

				// Reached for a null pKey and for any key that fails the first-int or 999 test
				// above.
				throw new System.ArgumentException("obj_info_cached: Invalid pKey");
			}
			default:
			{
				throw new System.ArgumentException("obj_info_cached: Invalid fun");
			}
		}
	}

	/// <summary>
	/// Entry point with the native signature; it adds nothing to ObjInfoCachedCore, so exceptions
	/// from the core reach the caller unchanged, and tbl_atri_cached below follows the same
	/// pattern.
	/// </summary>
	internal static unsafe int obj_info_cached(int fun, int key_id, oinf_attk* pKey, oinf_rec* pRecord)
	{
		var res = ObjInfoCachedCore(fun, key_id, pKey, pRecord);
		return res;
	}

	/// <summary>
	/// Same read-through paging as ObjInfoCachedCore, over TBL_ATRI_Cache and tbl_atri, with these
	/// differences: the key needs both of its first two ints non-zero and has no marker value, a
	/// zero in either throws Invalid pKey instead of returning 3, the resume value is the table_id
	/// read from offset 4 of the record, and an answer gets outerKey at offset 0 and innerKey at
	/// offset 8 before WriteTo.
	/// </summary>
	internal static unsafe int TblAtriCachedCore(int fun, int key_id, TBA_ATTRI_s* pKey, TBATT_FLSTR* pRecord)
	{
		switch (fun)
		{
			case 8:
			{
				TBL_ATRI_Cache.Cache().Clear();
				return 0;
			}
			case 4:
			case 6:
			{
				if (key_id != 1)
				{
					throw new System.ArgumentException("tbl_atri_cached: Invalid key_id");
				}

				if (pKey != null)
				{
					int keyFirst;
					keyFirst = *(int*)(pKey);
					if (keyFirst != 0)
					{
						int keySecond;
						keySecond = *(int*)((nint)pKey + 4);
						if (keySecond != 0)
						{
							int outerKey;
							int innerKey;
							outerKey = keyFirst;
							innerKey = keySecond;
							int lastTable;
							lastTable = *(int*)((nint)pRecord + 4);
							System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TBA_REC_Holder>> byOuter;
							byOuter = default(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TBA_REC_Holder>>);

							if (!(TBL_ATRI_Cache.Cache().TryGetValue(outerKey, out byOuter)))
							{
								byOuter = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TBA_REC_Holder>>();
								TBL_ATRI_Cache.Cache()[outerKey] = byOuter;
							}

							System.Collections.Generic.List<TBA_REC_Holder> records;
							records = default(System.Collections.Generic.List<TBA_REC_Holder>);

							if (!(byOuter.TryGetValue(innerKey, out records)))
							{
								// As in the object cache, a failed first tbl_atri call caches an
								// empty list for the pair, and fun 6 on an unloaded pair throws.
								if (fun == 4)
								{
									records = new System.Collections.Generic.List<TBA_REC_Holder>();
									int rc;
									rc = tbl_atri(4, 1, (void*)pKey, pRecord);
									if (rc == 0)
									{
										do
										{
											TBA_REC_Holder holder;
											holder = new TBA_REC_Holder();
											holder.ReadFrom(pRecord);
											records.Add(holder);
											rc = tbl_atri(6, 1, (void*)pKey, pRecord);
										}
										while (rc == 0);
									}

									byOuter[innerKey] = records;
								}
								else
								{
									throw new System.InvalidOperationException("tbl_atri_cached: NXTEQ not valid in this context, REDFEQ should have been called previously.");
								}
							}

							int start;
							start = 0;

							if (fun == 6)
							{
								if (lastTable == 0)
								{
									throw new System.ArgumentException("tbl_atri_cached: NXTEQ must be called with the last table returned as table_id of TBA_REC.");
								}

								// Example: cached table_ids 7 and 9. lastTable 7 resumes at index
								// 1 and returns the record for 9; lastTable 9 gives start 2 and
								// returns 3; lastTable 5 throws below.
								for (int i = 0; i < records.Count; ++i)
								{
									if (records[i].table_id == lastTable)
									{
										start = i + 1;
										break;
									}
								}

								if (start == 0)
								{
									throw new System.ArgumentException("tbl_atri_cached: Last table returned as table_id of TBA_REC is not valid in call with NXTEQ.");
								}
							}

							if (start < records.Count)
							{
								*((int*)(pRecord)) = outerKey;
								*((int*)((nint)pRecord + 8)) = innerKey;
								records[start].WriteTo(pRecord);
								return 0;
							}

							return 3;
						}
					}
				}

				throw new System.ArgumentException("tbl_atri_cached: Invalid pKey");
			}
			default:
			{
				throw new System.ArgumentException("tbl_atri_cached: Invalid fun");
			}
		}
	}

	internal static unsafe int tbl_atri_cached(int fun, int key_id, TBA_ATTRI_s* pKey, TBATT_FLSTR* pRecord)
	{
		var res = TblAtriCachedCore(fun, key_id, pKey, pRecord);
		return res;
	}

	/// <summary>
	/// Same as all_atris_f with inferredOption fixed at 1.
	/// </summary>
	internal static unsafe int all_atris(int model_id, int table_id, lvector_s* atris)
	{
		var res = CacheTableAttributes.all_atris_f(model_id, table_id, atris, 1);
		return res;
	}

	internal static unsafe int all_atris_f(int model_id, int table_id, lvector_s* atris, int inferredOption)
	{
		var res = CacheTableAttributes.all_atris_f(model_id, table_id, atris, inferredOption);
		return res;
	}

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

	internal static void insert_tbl_att(int mdl, int tbl, int att)
	{
		CacheTableAttributes.remove_all_tba(mdl, tbl);
	}

	internal static unsafe void after_update_ck(CK_FLSTR* pRecord)
	{
		CK_ATRI_Cache.UpdateKeyIsPrimary(pRecord);
	}

	internal static unsafe void all_cks(int model_id, int table_id, ck_comp_s* cks)
	{
		CK_ATRI_Cache.AllKeys(model_id, table_id, cks);
	}

	internal static unsafe void obt_key_comp(int model_id, int table_id, int ck_num, svector_s* atris_key)
	{
		CK_ATRI_Cache.ObtainKeyComposition(model_id, table_id, ck_num, atris_key);
	}

	internal static unsafe tbl_ck_s* load_next_tbl(int model_id, int tbl_id, int attri, tbl_ck_s* aux_tbl)
	{
		return CK_ATRI_Cache.LoadNextTable(model_id, tbl_id, attri, aux_tbl);
	}

	internal static void reset_tbl()
	{
		CK_ATRI_Cache.RemoveAll();
	}

	internal static int att_class_sub_mdl(int model_id)
	{
		return AttSubtypeCache.att_class_sub_mdl(model_id);
	}

	internal static unsafe int get_class_subtype(int model_id, int attri, byte* attClass)
	{
		var res = AttSubtypeCache.get_class_subtype(model_id, attri, attClass);
		return res;
	}

	internal static unsafe void all_subtypes(int model_id, lvector_s* atris, lvector_s* dom_atris)
	{
		AttSubtypeCache.all_subtypes(model_id, atris, dom_atris);
	}

	/// <summary>
	/// Returns the object stored under *key in the current connection's data dictionary, creating
	/// it on first request with dataType's parameterless constructor. A zero *key is replaced by a
	/// fresh random key, so the caller's int becomes the handle for that object on this connection;
	/// a non-zero key is used as given, and whatever is already stored under it is returned without
	/// checking its type against dataType.
	/// </summary>
	internal static unsafe object GetStaticKBData(int* key, System.Type dataType)
	{
		System.Func<object> func = 
		delegate ()
		{
			System.Collections.Generic.Dictionary<int, object> data;
			data = (System.Collections.Generic.Dictionary<int, object>)GxConnectionProvider.GetCurrentConnectionData(Cache.CACHE_NAME_MANAGED);

			// Each connection gets its own dictionary, created on first use and stored under
			// Cache.CACHE_NAME_MANAGED.
			if (data == null)
			{
				data = new System.Collections.Generic.Dictionary<int, object>();
				GxConnectionProvider.SetCurrentConnectionData(Cache.CACHE_NAME_MANAGED, data);
			}

			// The loop draws random keys until one is non-zero and not yet used, writing each draw
			// back through key. Example: *key 0, rnd.Next returns 0 and then 41, 41 is free, so
			// the third pass breaks with *key equal to 41.
			if (*key == 0)
			{
				System.Random rnd;
				rnd = new System.Random();

				for (
				; ; 
				)
				{
					int k;
					k = *key;

					if (k != 0 && !data.ContainsKey(k))
					{
						break;
					}

					*key = rnd.Next();
				}
			}

			object store;
			store = default(object);

			// GetConstructor with an empty Type array finds only public instance constructors, so
			// a type whose parameterless constructor is non-public also reaches the exception
			// below.
			if (!(data.TryGetValue(*key, out store)))
			{
				System.Reflection.ConstructorInfo ctor;
				ctor = dataType.GetConstructor(new System.Type[] {});
				if (ctor == null)
				{
					throw new System.InvalidOperationException("GetStaticKBData cannot be used with types with no default constructors.");
				}

				store = ctor.Invoke(null);
				data.Add(*key, store);
				return store;
			}
			else
			{
				return store;
			}
		};
		object r;
		// The lambda runs while msclr.@lock holds Cache.ThreadLock, so key choice and instance
		// creation are not interleaved between threads using that lock; Dispose at the end of the
		// using block releases it even when the lambda throws.
		using (msclr.@lock guard = new msclr.@lock(Cache.ThreadLock))
		{
			r = func();
		}

		return r;
	}

	internal static void clear_formula_cache()
	{
		Jalnora.Specifier.Helper.Helpers.FormulaCache.Clear();
	}

	/// <summary>
	/// a keeps a buffer pointer at offset 8 and its capacity at offset 12. A new block is allocated
	/// when there is none yet or minSize exceeds the capacity; the old block is freed first, its
	/// contents are not carried over, and the capacity becomes exactly minSize. Example: capacity
	/// 64 and minSize 100 free the old block and malloc 100 bytes; minSize 50 keeps it; a zero
	/// pointer with capacity 200 and minSize 10 allocates 10 bytes and records 10.
	/// </summary>
	internal static unsafe void EnsureBufferSize(ScreenSpecifier* a, uint minSize)
	{
		uint buffer;
		buffer = (uint)((int)(*(int*)((nint)a + 8)));

		if (buffer == 0 || minSize > (uint)((int)(*(int*)((nint)a + 12))))
		{
			*((int*)((nint)a + 12)) = (int)(minSize);

			if (buffer != 0)
			{
				free((void*)(buffer));
			}

			*((int*)((nint)a + 8)) = (int)malloc((uint)((int)(*(int*)((nint)a + 12))));
		}
	}

	/// <summary>
	/// The int at offset 4 of a is the id ScreenSpecManager.Get uses to find the managed specifier;
	/// InitScreenSpec and IsScreenSpecValid look it up the same way.
	/// </summary>
	internal static unsafe void InitScreenSpec(ScreenSpecifier* a)
	{
		Jalnora.Specifier.Helper.Global.SpecifierFacade.ScreenSpecManager.Get(*(int*)((nint)a + 4)).InitSpec();
	}

	internal static unsafe int IsScreenSpecValid(ScreenSpecifier* a)
	{
		return Jalnora.Specifier.Helper.Global.SpecifierFacade.ScreenSpecManager.Get(*(int*)((nint)a + 4)).IsValidForSpec() ? 1 : 0;
	}

	/// <summary>
	/// InitializeObjectAssertion runs before the lookup, so it happens even when the object is
	/// missing and 0 is returned; a found object starts specification and gives 1.
	/// </summary>
	internal static int GXObject_InitializeObject(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Specifier.Helper.Global.SpecifierFacade.InitializeObjectAssertion();
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.Global.SpecifierFacade.StartObjectSpecification(kbObject);
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// Returns 1 for any found object, whether or not it has a VariablesPart; the part is looked up
	/// by the VariablesPart type GUID and asserted only when the cast succeeds.
	/// </summary>
	internal static int GXObject_Variables(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Architecture.Common.Collections.KBObjectPartCollection parts = kbObject.Parts;
			System.Guid partType = typeof(CaldaTro.Common.Parts.VariablesPart).GUID;
			Jalnora.Architecture.Common.Objects.KBObjectPart part = null;
			parts.TryGetValue(partType, out part);
			CaldaTro.Common.Parts.VariablesPart variablesPart = part as CaldaTro.Common.Parts.VariablesPart;

			if ((Jalnora.Architecture.Common.Objects.KBPart<Jalnora.Architecture.Common.Objects.KBObject>)variablesPart != (Jalnora.Architecture.Common.Objects.KBPart<Jalnora.Architecture.Common.Objects.KBObject>)null)
			{
				Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertVariables(variablesPart);
			}

			return 1;
		}

		return 0;
	}

	/// <summary>
	/// In each GXObject_ helper that follows, 1 means the object was found and handed to
	/// SpecifierFacade, and 0 means GetDotNetObject returned null.
	/// </summary>
	internal static int GXObject_ReferencedStructures(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertReferencedStructures(kbObject);
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// Takes the generator first and passes it to AssertBusinessComponent through a new
	/// SpecifierContext set with SetGenerator.
	/// </summary>
	internal static int GXObject_BusinessComponent(int gen, int modelId, int objClass, int objId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(modelId, objClass, objId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.SpecifierContext context = new Jalnora.Specifier.Helper.SpecifierContext();
			context.SetGenerator(gen);
			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertBusinessComponent(context, kbObject);
			return 1;
		}

		return 0;
	}

	internal static int GXObject_DataSelectors(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertDataSelectors(kbObject);
			return 1;
		}

		return 0;
	}

	internal static int objproperties_to_prolog(int nMod, int nObjClass, int nObjId)
	{
		return GXObject_PropertiesToRules(nMod, nObjClass, nObjId, 1);
	}

	internal static int GXObject_LayoutInfo(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertLayoutInfo(kbObject);
			return 1;
		}

		return 0;
	}

	internal static int GXObject_DataView(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertDataView(kbObject);
			return 1;
		}

		return 0;
	}

	internal static int GXObject_Menubar(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertMenubar(kbObject);
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// A found object returns AssertHelp's own outcome, so 0 here can mean either a missing object
	/// or a failed help assertion.
	/// </summary>
	internal static int GXObject_Help(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetObject(nMod, nObjClass, nObjId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			return Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertHelp(kbObject) ? 1 : 0;
		}

		return 0;
	}

	/// <summary>
	/// Several buffer type codes share one part type; any code not listed returns Guid.Empty rather
	/// than throwing, so callers have to test for it.
	/// </summary>
	internal static System.Guid MapBufferType2PartType(int bufferType)
	{
		switch (bufferType)
		{
			case 4:
			case 5:
			{
				return CaldaTro.Common.PartType.Procedure;
			}
			case 30:
			case 25:
			case 38:
			case 45:
			{
				return CaldaTro.Common.PartType.Events;
			}
			case 58:
			{
				return CaldaTro.Common.PartType.DataProviderSource;
			}
			case 12:
			case 13:
			case 14:
			case 15:
			case 21:
			case 28:
			case 41:
			case 48:
			{
				return CaldaTro.Common.PartType.Help;
			}
			default:
			{
				return System.Guid.Empty;
			}
		}
	}

	/// <summary>
	/// Only bit 0 of flag matters: flag 3 sets m_bBC true, flag 2 sets it false.
	/// </summary>
	internal static void parser_flag(int flag)
	{
		Jalnora.Interop.Specifier.ParserWrapper.m_bBC = (flag & 1) != 0;
	}

	internal static void parser_initialize()
	{
		Jalnora.Interop.Specifier.ParserWrapper.Initialize();
	}

	/// <summary>
	/// Parses the source part of type partType into the native structure: the ParserInfo chosen for
	/// partType drives a RulesTokenizer built on a ReftypeStructureWrapper around structure.
	/// Returns 1 only when ParseSource succeeds and EndStructure then also succeeds; parse_rules
	/// and parse_conditions call it with the Rules and Conditions part types.
	/// </summary>
	internal static unsafe int parse_source_part(System.Guid partType, t_reftype* structure)
	{
		Jalnora.Architecture.Language.Parser.ParserInfo parserInfo = Jalnora.Interop.Specifier.ParserWrapper.GetParserInfo(partType);
		Jalnora.Interop.Specifier.ReftypeStructureWrapper structureWrapper = new Jalnora.Interop.Specifier.ReftypeStructureWrapper(structure);

		// The finally disposes the wrapper on every path, including when ParseSource or
		// EndStructure throws.
		try
		{
			Jalnora.Common.Language.ComponentModel.RulesTokenizer tokenizer = new Jalnora.Common.Language.ComponentModel.RulesTokenizer(parserInfo, structureWrapper);

			// A parse failure returns 0 before EndStructure is called.
			if (!Jalnora.Interop.Specifier.ParserWrapper.ParseSource(parserInfo, tokenizer))
			{
				return 0;
			}

			if (!tokenizer.EndStructure())
			{
				return 0;
			}

			return 1;
		}
		finally
		{
			if (structureWrapper != null)
			{
				((System.IDisposable)(structureWrapper)).Dispose();
			}
		}
	}

	internal static unsafe int parse_rules(t_reftype* structure)
	{
		return parse_source_part(CaldaTro.Common.PartType.Rules, structure);
	}

	internal static unsafe int parse_conditions(t_reftype* structure)
	{
		return parse_source_part(CaldaTro.Common.PartType.Conditions, structure);
	}

	/// <summary>
	/// Sets model, object key and generator together in Global; SetCurrentGen below changes only
	/// the generator and leaves the model and object key as they were.
	/// </summary>
	internal static void SetCurrentObject(int nModelId, int nObjClass, int nObjId, int nGen)
	{
		Jalnora.Specifier.Helper.Global.CurrentModel = Jalnora.Specifier.Helper.Requests.Interop.GetModel(nModelId);
		Jalnora.Specifier.Helper.Global.CurrentObjectKey = GetObjectKey(nObjClass, nObjId);
		Jalnora.Specifier.Helper.Global.CurrentGenerator = nGen;
	}

	internal static void SetCurrentGen(int nGen)
	{
		Jalnora.Specifier.Helper.Global.CurrentGenerator = nGen;
	}

	internal static void DataTypesToProlog(int model_id)
	{
		Jalnora.Specifier.Helper.UserDatatypesSpec.AssertUserTypes(Jalnora.Specifier.Helper.Requests.Interop.GetModel(model_id));
	}

	/// <summary>
	/// Finds the table by model and table id and asserts its properties with the pattern built
	/// below; returns 0 when GetDotNetTable finds nothing.
	/// </summary>
	internal static int tblproperties_to_prolog(int nMod, int nObjClass, int nTblId, int InfoType, int nGen)
	{
		Jalnora.Architecture.Common.Objects.KBObject kbObject = GetDotNetTable(nMod, nTblId);

		if (kbObject != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			int tableId;
			tableId = nTblId;
			int modelId;
			modelId = nMod;
			// Example: nMod 3 and nTblId 17 give "tbl_prop_i(3, 17, {0}, {1}, {2})". Format fills
			// only the two ids, and the three placeholders are appended afterwards so they reach
			// AssertProperties intact instead of being consumed by this Format call.
			string assertion = string.Format("tbl_prop_i({0}, {1},", (modelId).ToString(), (tableId).ToString()) + " {0}, {1}, {2})";
			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertProperties(kbObject, assertion, false, true, false);
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// Calls tblproperties_to_prolog with fixed class, info type and generator values and drops its
	/// 1 or 0 result.
	/// </summary>
	internal static void assert_tblproperties(int nMod, int nTblId)
	{
		tblproperties_to_prolog(nMod, 7, nTblId, 9, 0);
	}

	/// <summary>
	/// Each Listener callback forwards to BusinessExpertCommon.Listener when one is set and does
	/// nothing otherwise; C strings are copied into managed strings with new string(sbyte*), which
	/// reads up to the first zero byte.
	/// </summary>
	internal static unsafe void ListenerNotifyStage(CSpecListener* a, sbyte* pData)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.NotifyStage(new string(pData));
		}
	}

	internal static unsafe void ListenerObjectStarted(CSpecListener* a, sbyte* name, sbyte* type, sbyte* desc)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.OnObjectStarted(new string(name), new string(type), new string(desc));
		}
	}

	internal static unsafe void ListenerNotifyMessage(CSpecListener* a, sbyte* pData)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.NotifyMessage(new string(pData));
		}
	}

	internal static unsafe void ListenerNotifyMessageEx(CSpecListener* a, int code, sbyte* pData)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.NotifyMessageEx(code, new string(pData));
		}
	}

	internal static unsafe void ListenerProgressRange(CSpecListener* a, int progress)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.ProgressRange(progress);
		}
	}

	internal static unsafe void ListenerIncrementProgress(CSpecListener* a)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.IncrementProgress();
		}
	}

	internal static unsafe void ListenerSetFileProgressRange(CSpecListener* a, int progress)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.SetFileProgressRange(progress);
		}
	}

	internal static unsafe void ListenerIncrementProgressFile(CSpecListener* a)
	{
		if (Jalnora.Specifier.BusinessExpertCommon.Listener != null)
		{
			Jalnora.Specifier.BusinessExpertCommon.Listener.IncrementProgressFile();
		}
	}

	internal static Jalnora.Udm.Framework.EntityKey GetObjectKey(int nObjClass, int nObjId)
	{
		return Jalnora.Specifier.Helper.Requests.Interop.GetObjectKey(nObjClass, nObjId);
	}

	internal static Jalnora.Architecture.Common.Objects.KBObject GetDotNetObject(int nMod, int nObjClass, int nObjId)
	{
		return Jalnora.Specifier.Helper.Requests.Interop.GetObject(nMod, nObjClass, nObjId);
	}

	internal static Jalnora.Architecture.Common.Objects.KBObject GetDotNetTable(int nMod, int nTblId)
	{
		return Jalnora.Specifier.Helper.Requests.Interop.GetTable(nMod, nTblId);
	}

	internal static unsafe Jalnora.Architecture.Common.Objects.KBObject GetDotNetObjectByName(int nMod, int nObjClass, sbyte* name)
	{
		return Jalnora.Specifier.Helper.Requests.Interop.GetObjectByName(nMod, nObjClass, new string(name));
	}

	/// <summary>
	/// The as cast leaves null when the class 5 object is not an Attribute, so callers see a wrong
	/// type the same way as a missing attribute.
	/// </summary>
	internal static CaldaTro.Common.Objects.Attribute GetDotNetAttribute(int nMod, int nAttId)
	{
		return Jalnora.Specifier.Helper.Requests.Interop.GetObject(nMod, 5, nAttId) as CaldaTro.Common.Objects.Attribute;
	}

	/// <summary>
	/// A missing object yields date0; otherwise the Timestamp's fields go to abf as they are, with
	/// no time-zone conversion.
	/// </summary>
	internal static GXDATE GetGXModificationDate(int nMod, int nObjClass, int nObjId)
	{
		Jalnora.Architecture.Common.Objects.KBObject o;
		o = Jalnora.Specifier.Helper.Requests.Interop.GetObjectEx(nMod, nObjClass, nObjId);

		if (o == (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			return date0;
		}
		else
		{
			System.DateTime timestamp;
			timestamp = o.Timestamp;
			return abf(timestamp.Year, timestamp.Month, timestamp.Day, timestamp.Hour, timestamp.Minute, timestamp.Second);
		}
	}

	/// <summary>
	/// Returns true while __native_dllmain_reason is still UInt32.MaxValue, or when
	/// __native_vcclrit_reason holds anything but UInt32.MaxValue; otherwise it is true unless the
	/// dllmain reason is 0 or 1. Example: reasons MaxValue and MaxValue give true, 1 and MaxValue
	/// give false, 2 and MaxValue give true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool CanInitializeNative()
	{
		if (__native_dllmain_reason == System.UInt32.MaxValue)
		{
			return true;
		}

		if (__native_vcclrit_reason != System.UInt32.MaxValue)
		{
			return true;
		}

		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		System.GC.KeepAlive(int.MaxValue);

		return 0;
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||, so this reads as (abi() and not qg) or (abj() and not qi
	/// and __native_startup_state equal to 0).
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsInitializationPending()
	{
		return abi() && !qg || abj() && !qi && __native_startup_state == 0;
	}

	/// <summary>
	/// Each Init method in this group puts one of the static flags back to its zero value.
	/// </summary>
	internal static void InitInitialized()
	{
		initialized = 0;
	}

	internal static void InitUninitialized()
	{
		uninitialized = 0;
	}

	internal static void InitIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void InitInitializedVtables()
	{
		initializedVtables = 0;
	}

	internal static void InitInitializedNative()
	{
		initializedNative = 0;
	}

	internal static void InitInitializedPerProcess()
	{
		initializedPerProcess = 0;
	}

	internal static void InitInitializedPerAppDomain()
	{
		initializedPerAppDomain = 0;
	}

	/// <summary>
	/// The stage message is stored in a's handle before abl runs, so a caller that catches a
	/// failure can report this stage through HandleGetString, as Initialize does.
	/// </summary>
	internal static unsafe void InitializeDefaultAppDomain(c.LanguageSupport* a)
	{
		HandleAssign((ee*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		abl();
	}

	/// <summary>
	/// Replaces the stored stage message before registering DomainUnload, so a registration failure
	/// is reported with this text.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static void InitializeUninitializer(c.LanguageSupport* a)
	{
		HandleAssign((ee*)a, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
	}

	internal static void InvokeAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// _exit_callback runs first, then qg is cleared; _cexit runs only while qm is set, and qm is
	/// cleared right after together with __native_startup_state, so a second call skips _cexit. qi
	/// is cleared last and 0 is returned.
	/// </summary>
	internal static unsafe int DefaultDomainExitCallback(void* cookie)
	{
		_exit_callback();
		qg = false;

		if (qm)
		{
			_cexit();
			__native_startup_state = 0;
			qm = false;
		}

		qi = false;

		return 0;
	}

	/// <summary>
	/// Acts only when initialized is non-zero and this call is the first to swap uninitialized from
	/// 0 to 1, so later unload notifications do nothing. It then decrements qj atomically, runs
	/// _app_exit_callback, and calls acc only when that decrement reached 0.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Runtime.ConstrainedExecution.PrePrepareMethod()]
	internal static void DomainUnload(object source, System.EventArgs arguments)
	{
		if (initialized != 0 && System.Threading.Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			bool lastReference = System.Threading.Interlocked.Decrement(ref qj) == 0;

			_app_exit_callback();

			if (lastReference)
			{
				acc();
			}
		}
	}

	/// <summary>
	/// Undoes the increment Initialize made: decrements qj, runs InvokeAppExitCallback and calls
	/// acc when the decrement reached 0.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static void Cleanup(c.LanguageSupport* a, System.Exception innerException)
	{
		try
		{
			bool lastReference = System.Threading.Interlocked.Decrement(ref qj) == 0;

			InvokeAppExitCallback();

			if (lastReference)
			{
				acc();
			}
		}
		catch (System.Exception ex)
		{
			// A failure during cleanup is not allowed to hide the original one: both exceptions go
			// to ThrowNestedModuleLoadException.
			ThrowNestedModuleLoadException(innerException, ex);
		}
	}

	/// <summary>
	/// Stores the generic failure message, increments qj, then runs abz(a). On any exception the
	/// increment is undone through Cleanup only if it actually happened, and the failure is
	/// rethrown through ThrowModuleLoadException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void Initialize(c.LanguageSupport* a)
	{
		bool incremented = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			HandleAssign((ee*)a, "The C++ module failed to load.\n");
			// The empty try with the increment in its finally, after PrepareConstrainedRegions,
			// keeps the increment and the incremented flag together: finally blocks of a
			// constrained region are not interrupted by a thread abort, so Cleanup decrements only
			// after a real increment.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref qj);

				incremented = true;
			}

			abz(a);
		}
		catch (System.Exception ex)
		{
			// If the exception struck before the increment, no reference was taken and Cleanup
			// must not decrement.
			if (incremented)
			{
				Cleanup(a, ex);
			}

			// The message passed on is the text most recently stored in a's handle, whether by the
			// HandleAssign above or by a later stage that replaced it.
			ThrowModuleLoadException(HandleGetString((ee*)a), ex);
		}
	}

	/// <summary>
	/// a is used directly as the handle structure, so LanguageSupport's first word holds the
	/// GCHandle that the Handle methods below manage.
	/// </summary>
	internal static unsafe c.LanguageSupport* LanguageSupportConstruct(c.LanguageSupport* a)
	{
		HandleConstruct((ee*)a);
		return a;
	}

	internal static unsafe void LanguageSupportDestruct(c.LanguageSupport* a)
	{
		HandleDestruct((ee*)a);
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its IntPtr value, cast to int, in the
	/// first word of a; HandleAssign, HandleGetString and HandleDestruct all read it back from
	/// there, so construction has to come first.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static ee* HandleConstruct(ee* a)
	{
		System.IntPtr handle;
		handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((int*)(a)) = ((int)(void*)(handle));
		return a;
	}

	/// <summary>
	/// Frees the handle and zeroes the stored word, so each HandleConstruct pairs with exactly one
	/// HandleDestruct.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static void HandleDestruct(ee* a)
	{
		System.IntPtr handlePtr;
		handlePtr = new System.IntPtr(*(int*)(a));

		System.Runtime.InteropServices.GCHandle handle;
		handle = (System.Runtime.InteropServices.GCHandle)handlePtr;

		handle.Free();

		*((int*)(a)) = (int)(0);
	}

	/// <summary>
	/// Replaces the handle's target with t, keeping the string reachable through the handle until
	/// it is replaced or the handle is freed.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static ee* HandleAssign(ee* a, string t)
	{
		System.IntPtr handlePtr;
		handlePtr = new System.IntPtr(*(int*)(a));

		System.Runtime.InteropServices.GCHandle handle;
		handle = (System.Runtime.InteropServices.GCHandle)handlePtr;

		handle.Target = t;

		return a;
	}

	/// <summary>
	/// Returns null while the target is still the null set by HandleConstruct; a target that is not
	/// a string makes the cast throw InvalidCastException.
	/// </summary>
	internal unsafe static string HandleGetString(ee* a)
	{
		System.IntPtr handlePtr;
		handlePtr = new System.IntPtr(*(int*)(a));

		System.Runtime.InteropServices.GCHandle handle;
		handle = (System.Runtime.InteropServices.GCHandle)handlePtr;

		return (string)handle.Target;
	}

	/// <summary>
	/// Rebuilds a GCHandle from the raw pointer in lockHandle with GCHandle.FromIntPtr and returns
	/// it boxed, or null while lockHandle is null; the handle is not freed here.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static System.ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			System.IntPtr handlePtr;
			handlePtr = new System.IntPtr(lockHandle);

			return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
		}

		return null;
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return aco() != null;
	}

	/// <summary>
	/// Whenever IsLockInitialized reports false, a new lock object is created, lockHandle is
	/// cleared, the object goes to acn and the count restarts at 0; every call then adds one.
	/// Example: two calls leave lockRefCount at 2, and the second of two ReleaseLockRef calls
	/// brings it to 0 and runs acp.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static void InitializeLock()
	{
		if (!IsLockInitialized())
		{
			object lockObject = new object();
			lockHandle = null;
			acn(lockObject);
			lockRefCount = 0;
		}

		lockRefCount = lockRefCount + 1;
	}

	/// <summary>
	/// EnterLock and ExitLock use a Monitor on aco() only when IsLockInitialized is true and report
	/// whether they did; as Monitor requires, each successful EnterLock needs a matching ExitLock
	/// on the same thread.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnterLock()
	{
		bool result;
		result = false;

		if (IsLockInitialized())
		{
			System.Threading.Monitor.Enter(aco());
			result = true;
		}

		return result;
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool result;
		result = false;

		if (IsLockInitialized())
		{
			System.Threading.Monitor.Exit(aco());
			result = true;
		}

		return result;
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool AcquireLockInit()
	{
		InitializeLock();
		return IsLockInitialized();
	}

	/// <summary>
	/// Each call undoes one InitializeLock; acp runs only when the count reaches exactly 0.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static void ReleaseLockRef()
	{
		lockRefCount = lockRefCount - 1;

		if (lockRefCount == 0)
		{
			acp();
		}
	}

	/// <summary>
	/// Returns 0 without allocating when AcquireLockInit fails; otherwise a 128-byte AllocHGlobal
	/// block is stored in qr in the form _encode_pointer returns, qs starts equal to it, qq becomes
	/// 32, and 1 is returned. Every call, successful or not, goes through InitializeLock and so
	/// adds one lock reference.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static int _initatexit_m()
	{
		bool started;
		started = true;

		int result;
		result = 0;

		if (AcquireLockInit() == started)
		{
			IntPtr buffer;
			buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			qr = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
			qs = qr;
			qq = 32;
			result = 1;
		}

		return result;
	}

	/// <summary>
	/// Unlike _initatexit_m, returns 1 even when the lock could not be initialised, leaving the
	/// three app-domain fields unchanged in that case.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static int _initatexit_app_domain()
	{
		bool started;
		started = true;

		if (AcquireLockInit() == started)
		{
			IntPtr buffer;
			buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32;
		}

		return 1;
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal static System.ModuleHandle GetThisModuleHandle()
	{
		return typeof(c.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming pointer value is reinterpreted as a metadata token of a method in this module,
	/// resolved with ModuleHandle.ResolveMethodHandle, and returned as the method's native entry
	/// point from GetFunctionPointer; a value that is not a valid method token of this module makes
	/// the resolve throw.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer;
		RuntimeMethodHandle methodHandle;
		System.ModuleHandle module;

		module = GetThisModuleHandle();
		methodHandle = module.ResolveMethodHandle((int)methodToken);
		functionPointer = methodHandle.GetFunctionPointer();

		return (delegate*<void*>)(functionPointer.ToPointer());
	}

	internal static void ResetSpecSubtypeInfo()
	{
		CacheSubtypeOf.UseSubtypeInfo(0);
	}

	internal static unsafe uint GetTempFileName(sbyte* lpPathName, sbyte* lpPrefixString, uint uUnique, sbyte* lpTempFileName)
	{
		return GetTempFileNameA(lpPathName, lpPrefixString, uUnique, lpTempFileName);
	}

	internal unsafe static void ByteArrayRemoveAll(CByteArray* a)
	{
		ByteArraySetSize(a, 0, -1);
	}

	/// <summary>
	/// The int at offset 8 is the bound and the int at offset 4 the data pointer, so the result is
	/// data plus nIndex. Example: bound 5 accepts indexes 0 to 4; 5 or -1 calls
	/// AfxThrowInvalidArgException, and null is returned only if that call comes back.
	/// </summary>
	internal unsafe static byte* ByteArrayElementAt(CByteArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (byte*)(*(int*)((nint)a + 4) + nIndex);
		}

		AfxThrowInvalidArgException();
		return null;
	}

	internal unsafe static sbyte* GetTreeExceptionMessage(CCTreeException* a)
	{
		return GetStringBuffer((ATL.al*)((nint)a + 8));
	}

	/// <summary>
	/// The object for class 32 is cast directly, so an object of another type throws
	/// InvalidCastException rather than returning 0; a null lookup returns 0.
	/// </summary>
	internal static int i_load_dataselector_info(int model_id, int obj_id)
	{
		CaldaTro.Common.Objects.DataSelector dataselector = (CaldaTro.Common.Objects.DataSelector)GetDotNetObject(model_id, 32, obj_id);

		if ((Jalnora.Architecture.Common.Objects.KBObject)dataselector != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			Jalnora.Specifier.Helper.ToProlog.DataSelectorsSpec.AssertDataSelector(dataselector);
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// The three outputs are filled left to right and stop at the first failure, so a 0 result can
	/// leave earlier slots filled and later ones untouched; the other helpers here that chain
	/// puttxt_d, putint_d or list writers with &amp;&amp; behave the same way.
	/// </summary>
	internal unsafe static int i_objmaininfo(int model_id, int obj_class, int obj_id, t_reftype* p_wintit, t_reftype* p_icon, t_reftype* p_loc)
	{
		string winTitle = null;
		string icon = null;
		string location = null;
		Jalnora.Architecture.Common.Objects.KBObject o = GetDotNetObject(model_id, obj_class, obj_id);

		if (o != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			if (Jalnora.Specifier.Helper.ObjectInfo.i_objmaininfo(o, out winTitle, out icon, out location) != 0 && puttxt_d(winTitle, p_wintit) != 0 && puttxt_d(icon, p_icon) != 0 && puttxt_d(location, p_loc) != 0)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		return 0;
	}

	internal unsafe static int i_genname(int GenNro, t_reftype* pGenName)
	{
		return puttxt_d(Jalnora.Specifier.Helper.Requests.ModelInfo.i_genname(GenNro), pGenName);
	}

	internal unsafe static int i_modgens(int model_id, t_reftype* p_Gens)
	{
		return putintlst_d(Jalnora.Specifier.Helper.Requests.ModelInfo.i_modgens(model_id), p_Gens);
	}

	/// <summary>
	/// Both lists come from one i_objallgen call; p_MainList is written only after p_Gens succeeds,
	/// and its pairs are labelled "pgm" by put_classid_lst_d.
	/// </summary>
	internal unsafe static int i_objallgen(int model_id, int obj_class, int obj_id, t_reftype* p_Gens, t_reftype* p_MainList)
	{
		System.Collections.Generic.IEnumerable<int> gens = null;
		System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, int>> mainList = null;
		Jalnora.Specifier.Helper.Requests.ModelInfo.i_objallgen(model_id, obj_class, obj_id, out gens, out mainList);

		if (putintlst_d(gens, p_Gens) != 0 && put_classid_lst_d(mainList, p_MainList) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Runs PromptGenerator for gen_id over list and reports the referenced objects as (short
	/// object class, id) pairs through *prompts. Returns 1 on every path that does not throw,
	/// including when list is empty.
	/// </summary>
	internal unsafe static int GeneratePrompts(int model_id, int gen_id, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, int>>* prompts)
	{
		Jalnora.Architecture.Common.Objects.KBModel model = Jalnora.Specifier.Helper.Requests.Interop.KB.GetModel(EntityKey.CreateKey<Jalnora.Architecture.Common.Objects.KBModel>(model_id));
		System.Collections.Generic.List<Jalnora.Architecture.Common.Objects.KBObject> list = new System.Collections.Generic.List<Jalnora.Architecture.Common.Objects.KBObject>(new System.Collections.Generic.List<Jalnora.Architecture.Common.Objects.KBObject>());
		Jalnora.Specifier.Helper.Prompts.PromptGenerator promptGenerator = new Jalnora.Specifier.Helper.Prompts.PromptGenerator(model, Jalnora.Specifier.BusinessExpertCommon.Listener);
		promptGenerator.Generate(list, gen_id);
		System.Collections.Generic.IList<Jalnora.Udm.Framework.EntityKey> keys = new System.Collections.Generic.List<Jalnora.Udm.Framework.EntityKey>();
		// promptList is stored into *prompts before any entry is added, so the caller receives the
		// same instance the loop fills, or an empty list when list has no entries.
		System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> promptList = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>();
		*(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, int>>*)(prompts) = promptList;

		// With a non-empty list, the design model is copied into model before
		// GetReferencesToSpecify collects the keys, so the references are read from the copied
		// model.
		if (list.Count > 0)
		{
			model.KB.CopyModel(model.GetDesignModel(), model);
			CaldaTro.Common.Helpers.SpecificationListHelper.GetReferencesToSpecify(model, gen_id, list, keys);
			using (System.Collections.Generic.IEnumerator<Jalnora.Udm.Framework.EntityKey> enumerator = keys.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Jalnora.Udm.Framework.EntityKey k = enumerator.Current;
					System.Collections.Generic.KeyValuePair<int, int> entry;
					System.Guid keyType = k.Type;
					// ToShortObjClass converts the key's type GUID to the short class number
					// native callers use, paired with the key's id.
					System.Collections.Generic.KeyValuePair<int, int> pair = new System.Collections.Generic.KeyValuePair<int, int>(CaldaTro.Common.ObjClass.ToShortObjClass(keyType), k.Id);
					entry = pair;
					promptList.Add(entry);
				}
			}
		}

		return 1;
	}

	/// <summary>
	/// Same pattern as tblproperties_to_prolog for an attribute, using the two-flag
	/// AssertProperties overload; returns 0 when GetDotNetAttribute finds no Attribute.
	/// </summary>
	internal static int attproperties_to_prolog(int nMod, int nAttId, int __unnamed002, int InfoType, int nGen)
	{
		CaldaTro.Common.Objects.Attribute attribute = GetDotNetAttribute(nMod, nAttId);

		if ((Jalnora.Architecture.Common.Objects.KBObject)attribute != (Jalnora.Architecture.Common.Objects.KBObject)null)
		{
			int attId;
			attId = nAttId;
			int modelId;
			modelId = nMod;
			// Example: nMod 3 and nAttId 42 give "att_prop_i(3, 42, {0}, {1}, {2})", with the
			// placeholders appended after Format so AssertProperties can fill them.
			string assertion = string.Format("att_prop_i({0}, {1},", (modelId).ToString(), (attId).ToString()) + " {0}, {1}, {2})";

			Jalnora.Specifier.Helper.Global.SpecifierFacade.AssertProperties(attribute, assertion, false, true);

			return 1;
		}

		return 0;
	}

	internal static int IsTextGenerator(int nGen)
	{
		return CaldaTro.Common.Helpers.GeneratorHelper.IsTextGenerator(nGen) ? 1 : 0;
	}

	internal static int IsWebGenerator(int nGen)
	{
		return CaldaTro.Common.Helpers.GeneratorHelper.IsWebGenerator(nGen) ? 1 : 0;
	}

	internal static unsafe int i_objheader(int model_id, int obj_class, int obj_id, t_reftype* p_name, t_reftype* p_folder, t_reftype* p_desc, t_reftype* p_data)
	{
		string name = null;
		string folder = null;
		string desc = null;

		if (Jalnora.Specifier.Helper.ObjectInfo.i_objheader(model_id, obj_class, obj_id, out name, out folder, out desc) != 0 && puttxt_d(name, p_name) != 0 && puttxt_d(folder, p_folder) != 0 && puttxt_d(desc, p_desc) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal static unsafe int i_obj_name(int model_id, int obj_class, int obj_id, t_reftype* p_name)
	{
		string name = null;

		if (Jalnora.Specifier.Helper.ObjectInfo.i_obj_name(model_id, obj_class, obj_id, out name) != 0 && puttxt_d(name, p_name) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Returns 1 whatever i_objclassid_guidid or puttxt_d report; the real id is written to
	/// *real_obj_id before the guid text is stored.
	/// </summary>
	internal unsafe static int i_objclassid_guidid(int obj_class, int obj_id, t_reftype* p_obj_class_guid, int* real_obj_id)
	{
		string obj_guid = null;
		*real_obj_id = Jalnora.Specifier.Helper.ObjectInfo.i_objclassid_guidid(obj_class, obj_id, out obj_guid);
		puttxt_d(obj_guid, p_obj_class_guid);
		return 1;
	}

	internal unsafe static int i_obj_guid(int model_id, int obj_class, int obj_id, t_reftype* p_guid, t_reftype* p_idx_category)
	{
		string guid = null;
		string category = null;

		if (Jalnora.Specifier.Helper.ObjectInfo.i_obj_guid(model_id, obj_class, obj_id, out guid, out category) != 0 && puttxt_d(guid, p_guid) != 0 && puttxt_d(category, p_idx_category) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// *objClass is written only for a non-zero id, so a failed lookup leaves the caller's value as
	/// it was; the id itself is the result.
	/// </summary>
	internal unsafe static int i_obj_id_by_guid(int modelId, sbyte* objGuid, int* objClass)
	{
		int realObjClass = 0;
		int id = Jalnora.Specifier.Helper.ObjectInfo.i_obj_id_by_guid(modelId, new string(objGuid), out realObjClass);

		if (id != 0)
		{
			*objClass = realObjClass;
		}

		return id;
	}

	internal unsafe static int getobj_id(int model_id, sbyte* name, int obj_class)
	{
		return Jalnora.Specifier.Helper.ObjectInfo.i_obj_id(model_id, obj_class, new string(name));
	}

	/// <summary>
	/// Uses i_objheader only as an existence test; the name, folder and description it returns are
	/// discarded.
	/// </summary>
	internal static int obj_exist(int model_id, int obj_class, int obj_id)
	{
		string name = null;
		string folder = null;
		string desc = null;
		return Jalnora.Specifier.Helper.ObjectInfo.i_objheader(model_id, obj_class, obj_id, out name, out folder, out desc);
	}

	/// <summary>
	/// Always returns 1; the maximum length is written whatever the helper finds.
	/// </summary>
	internal unsafe static int i_attri_name_maxlen(int model_id, int* maxlen)
	{
		*maxlen = Jalnora.Specifier.Helper.AttributeInfo.i_attri_name_maxlen(model_id);
		return 1;
	}

	/// <summary>
	/// Matches or fills slot r according to its first word: kind 1 already holds an int at offset
	/// 12 and succeeds only if it equals v; kinds 0 and 6 receive v and become kind 1; any other
	/// kind returns 0 and leaves r untouched. Example: a kind 1 slot holding 7 gives 1 for v 7 and
	/// 0 for v 8.
	/// </summary>
	internal unsafe static int putint_d(int v, t_reftype* r)
	{
		switch (*(int*)(r))
		{
			case 1:
			{
				return v == *(int*)((nint)r + 12) ? 1 : 0;
			}
			case 0:
			case 6:
			{
				*((int*)((nint)r + 12)) = v;
				*((int*)(r)) = (int)(1);
				return 1;
			}
			default:
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Matches or fills r with text: kinds 3 and 4 succeed only when t equals the C string at
	/// offset 12, kinds 0 and 6 receive a copy of t and become kind 4, and any other kind returns
	/// 0.
	/// </summary>
	internal unsafe static int puttxt_d(string t, t_reftype* r)
	{
		switch (*(int*)(r))
		{
			case 3:
			case 4:
			{
				// The stored C string is converted with new string(sbyte*) and compared with
				// ordinal Equals, so case differences count.
				return t.Equals(new string((sbyte*)(*(int*)((nint)r + 12)))) ? 1 : 0;
			}
			case 0:
			case 6:
			{
				// _strdup makes a C-heap copy of the bytes String2Char produced; the String2Char
				// buffer is disposed right after, so only the duplicate outlives the call.
				Jalnora.Interop.String2Char s2c = new Jalnora.Interop.String2Char(t);
				try
				{
					*((int*)((nint)r + 12)) = (int)_strdup(s2c.op_Implicit());
				}
				finally
				{
					((System.IDisposable)(s2c)).Dispose();
				}

				*((int*)(r)) = (int)(4);
				return 1;
			}
			default:
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Kind 5 matches only when the arity at offset 4 equals v and the name at offset 12 equals t.
	/// Kinds 0 and 6 receive a duplicated name, kind 5, arity v and, at offset 8, an array of v
	/// four-byte slots each initialised by newreftype; v 0 stores a zero array pointer. Other kinds
	/// return 0.
	/// </summary>
	internal unsafe static int putfunctor_d(string t, int v, t_reftype* r)
	{
		switch (*(int*)(r))
		{
			case 5:
			{
				if (*(int*)((nint)r + 4) != v)
				{
					return 0;
				}

				return t.Equals(new string((sbyte*)(*(int*)((nint)r + 12)))) ? 1 : 0;
			}
			case 0:
			case 6:
			{
				Jalnora.Interop.String2Char s2c = new Jalnora.Interop.String2Char(t);
				try
				{
					*((int*)((nint)r + 12)) = (int)_strdup(s2c.op_Implicit());
				}
				finally
				{
					((System.IDisposable)(s2c)).Dispose();
				}

				*((int*)(r)) = (int)(5);
				*((int*)((nint)r + 4)) = (int)(v);

				if (v != 0)
				{
					uint allocSize;
					// The byte count is v * 4 unless that would overflow a uint: v 3 asks for 12
					// bytes, v 1073741823 for 4294967292, and anything larger, including a
					// negative v whose uint cast is huge, asks for uint.MaxValue.
					allocSize = (uint)v <= 1073741823u ? ((uint)(v * (int)4)) : uint.MaxValue;

					*((int*)((nint)r + 8)) = (int)(@new(allocSize));
				}
				else
				{
					*((int*)((nint)r + 8)) = (int)(0);
				}

				int i;
				i = 0;

				if (0 < v)
				{
					do
					{
						// Slot i lies at the array base plus i * 4, and newreftype receives that
						// slot's address to initialise. Example: v 2 initialises base and base +
						// 4.
						newreftype(0, 0, (t_reftype**)(i * (int)4 + (*(int*)((nint)r + 8))), 0, 0);
						i = i + 1;
					}
					while (i < v);
				}

				return 1;
			}
			default:
			{
				return 0;
			}
		}
	}

	internal unsafe static int put_classid_lst_d(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, int>> vec, t_reftype* list)
	{
		return put2intlst_d(vec, list, "pgm");
	}

	/// <summary>
	/// Registers adq with _atexit_m, passing its address as a managed function pointer.
	/// </summary>
	internal static unsafe void RegisterExitHandler()
	{
		_atexit_m((delegate*<void>)(&adq));
	}

	/// <summary>
	/// DateTime.MinValue maps to date0 whatever its Kind. Local values are converted to UTC; Utc
	/// and Unspecified values are used as they are. Example: Local 10:00 on a machine at UTC-3
	/// becomes 13:00 before its fields go to get_gxdate.
	/// </summary>
	internal static GXDATE gxdate_from_DateTime(System.DateTime dateTime)
	{
		if (dateTime == System.DateTime.MinValue)
		{
			return date0;
		}

		System.DateTime converted;
		converted = dateTime.Kind == System.DateTimeKind.Local ? dateTime.ToUniversalTime() : dateTime;

		System.DateTime utcTime;
		utcTime = converted;

		GXDATE x;
		x = get_gxdate(utcTime.Year, utcTime.Month, utcTime.Day, utcTime.Hour, utcTime.Minute, utcTime.Second);

		return x;
	}

	/// <summary>
	/// SpecifyKind relabels the value as UTC without shifting it, so gxdate_from_DateTime then uses
	/// its fields unchanged; a value equal to SqlDateTime.MinValue maps to date0.
	/// </summary>
	internal static GXDATE gxdate_from_SqlDateTime(System.DateTime dateTime)
	{
		System.DateTime utcDateTime;
		utcDateTime = System.DateTime.SpecifyKind(dateTime, System.DateTimeKind.Utc);

		System.DateTime value;
		value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

		if (utcDateTime == value)
		{
			return date0;
		}

		return gxdate_from_DateTime(utcDateTime);
	}

	internal static int i_daemon_te(int cmd, int cmd_parms)
	{
		return Jalnora.Specifier.Helper.WinteDaemon.GetNextTask(cmd, cmd_parms);
	}

	/// <summary>
	/// Resets native state and installs the models in a fixed order: source cleanup, win_init_de
	/// and closing the XML file precede ResetModel and the INI cache clear, then mdl_info,
	/// SetSpecModel and SetModelsAndPlatform run before AssertModelInfo, and SetModelsAndPlatform
	/// is applied again after it, ahead of clearing the exception translation cache. Returns 1
	/// without checking the native results.
	/// </summary>
	internal unsafe static int i_assert_model_info(int nPropertiesModel, int nWorkModel, int nDesignModel, int nIsReorg)
	{
		CleanUpSource();
		win_init_de(nWorkModel);
		i_close_xml_file();
		ResetModel();
		clearIniCaches();
		mdl_info(nWorkModel);
		SetSpecModel(nWorkModel);
		SetModelsAndPlatform(nWorkModel, nDesignModel, nPropertiesModel, nIsReorg);
		AssertModelInfo(nPropertiesModel);
		SetModelsAndPlatform(nWorkModel, nDesignModel, nPropertiesModel, nIsReorg);
		ClearTranslateExceptionsCache();

		return 1;
	}

	internal unsafe static int i_set_specifier_output_file(sbyte* sOutputFile)
	{
		set_specifier_output_file(sOutputFile);
		return 1;
	}

	internal unsafe static int i_daemon_obj_spec(short gen_id, int model_id, int obj_class, int obj_id, short result_cod, short result_flags, sbyte* sFiles)
	{
		Jalnora.Specifier.Helper.WinteDaemon.ObjectSpec(gen_id, model_id, obj_class, obj_id, result_cod, result_flags, new string(sFiles));
		return 1;
	}

	internal static int i_notify_base_table(int model_id, int obj_class, int obj_id, int tbl_id)
	{
		Jalnora.Specifier.Helper.ObjectInfo.NotifyBaseTable(model_id, obj_class, obj_id, tbl_id);
		return 1;
	}

	/// <summary>
	/// *pDomId receives the attribute's domain before the enumeration test, so the caller has it
	/// even when the result is 0.
	/// </summary>
	internal unsafe static int i_isEnumerated(int model_id, int attid, int* pDomId)
	{
		int domId = Jalnora.Specifier.Helper.AttributeInfo.GetAttributeDomain(model_id, attid);
		*pDomId = domId;
		return Jalnora.Specifier.Helper.DomainInfo.IsEnumerated(model_id, domId);
	}

	internal static int i_isEnumeratedDomain(int model_id, int domid)
	{
		return Jalnora.Specifier.Helper.DomainInfo.IsEnumerated(model_id, domid);
	}

	/// <summary>
	/// Copies the enumeration text into psValList only when GetEnumInfo succeeds; on failure the
	/// buffer is left as it was and 0 is returned.
	/// </summary>
	internal unsafe static int EnumValueList(int model_id, int DomId, sbyte* psValList, int bufLen)
	{
		string enumInfo = null;

		if (Jalnora.Specifier.Helper.DomainInfo.GetEnumInfo(model_id, DomId, out enumInfo) != 0)
		{
			StrNCpy(psValList, enumInfo, (uint)bufLen);
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// Builds the navigation key from the five arguments and makes it current. A builder is created
	/// only if none exists for that key, so reopening the same key before save_close_nav_string
	/// keeps appending to its earlier text.
	/// </summary>
	internal static void create_select_nav_string(int modelId, int objClass, int objId, int generator, int navIndex)
	{
		Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey = Jalnora.Specifier.Helper.ObjectInfo.NavStringKey(modelId, objClass, objId, generator, navIndex);

		if (!(Jalnora.Specifier.Helper.StringBuilderManager.Has(Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey)))
		{
			Jalnora.Specifier.Helper.StringBuilderManager.Create(Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey);
		}
	}

	/// <summary>
	/// Does nothing without a current key; otherwise it saves, deletes the builder and clears the
	/// key, so print calls are ignored until create_select_nav_string runs again.
	/// </summary>
	internal static void save_close_nav_string()
	{
		if (Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey != (string)null)
		{
			Jalnora.Specifier.Helper.ObjectInfo.SaveNavigation(Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey);
			Jalnora.Specifier.Helper.StringBuilderManager.Delete(Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey);
			Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey = null;
		}
	}

	/// <summary>
	/// new string(sbyte*, 0, count) takes exactly count bytes, including any zero bytes, while
	/// print_nav_string below stops at the first zero.
	/// </summary>
	internal unsafe static void print_nav_string_n(sbyte* str, int count)
	{
		if (Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey != (string)null)
		{
			Jalnora.Specifier.Helper.StringBuilderManager.Append(Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey, new string(str, 0, count));
		}
	}

	internal unsafe static void print_nav_string(sbyte* str)
	{
		if (Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey != (string)null)
		{
			Jalnora.Specifier.Helper.StringBuilderManager.Append(Jalnora.Specifier.Helper.ObjectInfo.CurrentNavKey, new string(str));
		}
	}

	internal unsafe static int c_feature_flag(sbyte* sFlag)
	{
		return Jalnora.Specifier.Helper.Requests.ModelInfo.FeatureFlag(new string(sFlag));
	}

	/// <summary>
	/// The text is copied even when the helper finds nothing; a null info becomes an empty string
	/// through StrNCpy.
	/// </summary>
	internal unsafe static void get_attri_info(int nModel, int nAttId, sbyte* output, int buflen)
	{
		string info = null;
		Jalnora.Specifier.Helper.AttributeInfo.i_get_attri_info(nModel, nAttId, out info);
		StrNCpy(output, info, (uint)buflen);
	}

	internal unsafe static int GetLiteralIdDotNet(int nModel, sbyte* pLiteral, int add)
	{
		return Jalnora.Specifier.Helper.LangMessageInfo.GetLiteralId(nModel, new string(pLiteral), add);
	}

	internal static int GetKbLangIdDotNet()
	{
		return Jalnora.Specifier.Helper.LangMessageInfo.GetKBLangId();
	}

	/// <summary>
	/// The vector is a count word followed by that many ints, and pTop points one past the last.
	/// Example: count 3 reads the ints at offsets 4, 8 and 12 into a three-element array. A count
	/// of 0 returns an empty array; a negative count makes new int[size] throw OverflowException.
	/// </summary>
	internal unsafe static int[] lvectorToArray(lvector_s* vec)
	{
		int size;
		size = *((int*)(vec));

		int* pTop;
		pTop = (int*)((nint)vec + 4 + (int)size * (int)4);

		int i;
		i = 0;

		int[] result;
		result = new int[size];

		int* pElem;
		pElem = (int*)((nint)vec + 4);
		if ((nuint)(nint)pElem < (nuint)(nint)pTop)
		{
			do
			{
				result[i] = *(int*)(pElem);
				i = i + 1;
				pElem = pElem + 1;
			}
			while ((nuint)(nint)pElem < (nuint)(nint)pTop);
		}

		return result;
	}

	/// <summary>
	/// Returns the property name for nRefId and fills the expected and default values GetObjProp
	/// uses. An empty expected value marks a plain property whose raw value is wanted; a non-empty
	/// one marks a yes/no test. Ids 4 and 6 take their default from the model property of the same
	/// name, falling back to "False" or "No" when it is empty; ids 2, 3 and unknown ids return ""
	/// with both values empty.
	/// </summary>
	internal static string GetObjPropInfo(int nMdlId, int nRefId, ref string sExpectedValue, ref string sDefaultValue)
	{
		// Both outputs are reset first, so cases that set only the default, such as 7 to 9, leave
		// the expected value empty and are treated as plain properties.
		sExpectedValue = "";
		sDefaultValue = "";
		switch (nRefId)
		{
			case 1:
			{
				sDefaultValue = "No";
				sExpectedValue = "Yes";
				return "WEB_COMP";
			}
			case 2:
			{
				break;
			}
			case 3:
			{
				break;
			}
			case 4:
			{
				string kBISBUSINESSCOMPONENTAttr;
				kBISBUSINESSCOMPONENTAttr = "idISBUSINESSCOMPONENT";
				Jalnora.Specifier.Helper.Requests.ModelInfo.GetPropValue(nMdlId, kBISBUSINESSCOMPONENTAttr, out sDefaultValue);

				if (sDefaultValue.Length == 0)
				{
					sDefaultValue = "False";
				}

				sExpectedValue = "True";
				return kBISBUSINESSCOMPONENTAttr;
			}
			case 5:
			{
				sDefaultValue = "No";
				sExpectedValue = "Master";
				return "WEB_COMP";
			}
			case 6:
			{
				Jalnora.Specifier.Helper.Requests.ModelInfo.GetPropValue(nMdlId, "URLAccess", out sDefaultValue);

				if (sDefaultValue.Length == 0)
				{
					sDefaultValue = "No";
				}

				sExpectedValue = "Yes";
				return "URLAccess";
			}
			case 7:
			{
				sDefaultValue = "0";
				return "Codepage";
			}
			case 8:
			{
				sDefaultValue = "True";
				return "GenerateObject";
			}
			case 9:
			{
				sDefaultValue = "Internal";
				return "CALL_PROTOCOL";
			}
		}

		return "";
	}

	/// <summary>
	/// Only ids 1 to 9 are answered; all of them return 1 once a value, or "0" or "1", has been
	/// written to sValue.
	/// </summary>
	internal unsafe static int GetObjProp(int nMdlId, int nClsId, int nObjId, int nRefId, sbyte* sValue, int bufLen)
	{
		switch (nRefId)
		{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			{
				string propValueExpected = null;
				string propNameDefault = null;
				string propName = GetObjPropInfo(nMdlId, nRefId, ref propValueExpected, ref propNameDefault);
				string value;
				value = null;

				// A plain property has its raw value copied; a missing value comes back null and
				// StrNCpy writes an empty string.
				if (propValueExpected.Length == 0)
				{
					Jalnora.Specifier.Helper.ObjectInfo.GetPropValue(nMdlId, nClsId, nObjId, propName, out value);
					StrNCpy(sValue, value, (uint)bufLen);
				}
				else
				{
					StrNCpy(sValue, "0", (uint)bufLen);

					// A test property writes "0" first and switches to "1" only when the object's
					// value, or the default when the value is missing or empty, equals the
					// expected value by ordinal comparison. Example: id 5 with WEB_COMP "Master"
					// writes "1", with "Yes" writes "0", and with no value falls back to "No" and
					// writes "0".
					if (!Jalnora.Specifier.Helper.ObjectInfo.GetPropValue(nMdlId, nClsId, nObjId, propName, out value) || value.Length == 0)
					{
						value = propNameDefault;
					}

					if (value == propValueExpected)
					{
						StrNCpy(sValue, "1", (uint)bufLen);
					}
				}

				return 1;
			}
		}

		// An id outside 1 to 9 leaves a debug trace, writes an empty string to sValue and returns
		// 0.
		System.Diagnostics.Debug.WriteLine(string.Format("GetObjProp: Invalid property identifier '{0}'", (nRefId)));

		*sValue = (sbyte)(0);
		return 0;
	}

	internal unsafe static int GetObjPropByName(int nMdlId, int nClsId, int nObjId, sbyte* sPropId, sbyte* sValue, int bufLen)
	{
		string value = null;

		if (Jalnora.Specifier.Helper.ObjectInfo.GetPropValue(nMdlId, nClsId, nObjId, new string(sPropId), out value))
		{
			StrNCpy(sValue, value, (uint)bufLen);
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// Resets the vector's count word to 0, then appends each attribute from
	/// AttributeInfo.all_formulas; returns 0 when the lookup fails or nothing was appended, so an
	/// empty result and a failure look the same to the caller.
	/// </summary>
	internal unsafe static int all_formulas(int model_id, int attri_num, lvector_s* attris)
	{
		*(int*)(attris) = (int)(0);
		System.Collections.Generic.IEnumerable<int> list = null;

		if (Jalnora.Specifier.Helper.AttributeInfo.all_formulas(model_id, attri_num, out list) == 0)
		{
			return 0;
		}

		foreach (int att in list)
		{
			append_att(attris, att);
		}

		return (*(int*)(attris)) == 0 ? 0 : 1;
	}

	/// <summary>
	/// Fills nine attribute slots from one i_attri_info call, returning 1 only when every slot
	/// matched or was filled.
	/// </summary>
	internal unsafe static int i_attri_info(int mod, int attri, t_reftype* p_name, t_reftype* p_type, t_reftype* p_length, t_reftype* p_dec, t_reftype* p_sign, t_reftype* p_pic, t_reftype* p_title, t_reftype* p_v_list)
	{
		string name = null;
		string pic = null;
		string title = null;
		string v_list = null;
		int size;
		int dec;
		int sign;
		int domain;

		if (Jalnora.Specifier.Helper.AttributeInfo.i_attri_info(mod, attri, out name, out domain, out size, out dec, out sign, out pic, out title, out v_list) != 0)
		{
			// p_type receives the domain id under the same rule putint_d applies: kind 1 must
			// already hold the same domain, kinds 0 and 6 are filled and become kind 1, and other
			// kinds fail.
			switch (*(int*)(p_type))
			{
				case 1:
				{
					if (domain != *(int*)((nint)p_type + 12))
					{
						return 0;
					}

					break;
				}
				case 0:
				case 6:
				{
					*((int*)((nint)p_type + 12)) = (int)(domain);

					*((int*)(p_type)) = (int)(1);
					break;
				}
				default:
				{
					return 0;
				}
			}

			// The three ints go first, then the four texts, and the first failure stops the chain,
			// leaving later slots untouched.
			if (putint_d(size, p_length) != 0 && putint_d(dec, p_dec) != 0 && putint_d(sign, p_sign) != 0 && puttxt_d(name, p_name) != 0 && puttxt_d(pic, p_pic) != 0 && puttxt_d(title, p_title) != 0 && puttxt_d(v_list, p_v_list) != 0)
			{
				return 1;
			}
		}

		return 0;
	}

	internal unsafe static int i_table_base_trn_list(int model_id, int table_id, t_reftype* p_trnlevels)
	{
		System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, int>> list = null;

		if (Jalnora.Specifier.Helper.TableInfo.i_table_base_trn_list(model_id, table_id, out list) != 0 && put2intlst_d(list, p_trnlevels, "trnlvl") != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal static void i_set_specification_date(int generator, int model_id, int obj_class, int obj_id)
	{
		Jalnora.Specifier.Helper.ObjectInfo.i_set_specification_date(generator, model_id, obj_class, obj_id);
	}

	internal static int i_specification_needed(int generator, int model_id, int obj_class, int obj_id)
	{
		return Jalnora.Specifier.Helper.ObjectInfo.i_specification_needed(generator, model_id, obj_class, obj_id, false);
	}

	internal unsafe static int i_index(int mod, int tbl, int idx, t_reftype* p_name, t_reftype* p_fullname, t_reftype* p_type, t_reftype* p_att)
	{
		string name = null;
		string fullname = null;
		int type;
		System.Collections.Generic.IEnumerable<int> atts = null;

		if (Jalnora.Specifier.Helper.IndexInfo.i_index(mod, tbl, idx, out name, out fullname, out type, out atts) != 0 && puttxt_d(name, p_name) != 0 && puttxt_d(fullname, p_fullname) != 0 && putint_d(type, p_type) != 0 && putintlst_d(atts, p_att) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal unsafe static int i_all_indexes(int mod, int tbl, t_reftype* p_indexes)
	{
		System.Collections.Generic.IEnumerable<int> list = null;

		if (Jalnora.Specifier.Helper.TableInfo.i_all_indexes(mod, tbl, out list) != 0 && putintlst_d(list, p_indexes) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal static int i_need_reorg(int model_id, int table_id)
	{
		return Jalnora.Specifier.Helper.DataViewInfo.i_need_reorg(model_id, table_id);
	}

	internal unsafe static int i_attri_pic(int mod, int attri, t_reftype* p_pic)
	{
		string pic = null;

		if (Jalnora.Specifier.Helper.AttributeInfo.i_attri_pic(mod, attri, out pic) != 0 && puttxt_d(pic, p_pic) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal unsafe static int i_domain_name(int mod, int domain, t_reftype* p_name, t_reftype* p_fullname)
	{
		string name = null;
		string fullname = null;

		if (Jalnora.Specifier.Helper.DomainInfo.i_domain_name(mod, domain, out name, out fullname) != 0 && puttxt_d(name, p_name) != 0 && puttxt_d(fullname, p_fullname) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal unsafe static int i_attri_name(int mod, int attri, t_reftype* p_name, t_reftype* p_fullname)
	{
		string name = null;
		string fullname = null;

		if (Jalnora.Specifier.Helper.AttributeInfo.i_attri_name(mod, attri, out name, out fullname) != 0 && puttxt_d(name, p_name) != 0 && puttxt_d(fullname, p_fullname) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// typenum and dcml are narrowed by cast to sbyte and short for the native outputs, which are
	/// written whatever status the helper returns; attri_type_intL below does the same for an
	/// attribute.
	/// </summary>
	internal unsafe static int domain_type(int mod, int attri, sbyte* type, int* length, short* dec)
	{
		int dcml;
		int lng;
		int typenum;
		bool subTyp;
		int attrTypeOK = Jalnora.Specifier.Helper.DomainInfo.i_domain_type(mod, attri, out typenum, out lng, out dcml, out subTyp);
		*type = (sbyte)typenum;
		*length = lng;
		*dec = (short)dcml;
		return attrTypeOK;
	}

	internal unsafe static int attri_type_intL(int mod, int attri, sbyte* type, int* length, short* dec)
	{
		int dcml;
		int lng;
		int typenum;
		bool subTyp;
		int attrTypeOK = Jalnora.Specifier.Helper.AttributeInfo.i_attri_type(mod, attri, out typenum, out lng, out dcml, out subTyp);
		*type = (sbyte)typenum;
		*length = lng;
		*dec = (short)dcml;
		return attrTypeOK;
	}

	internal unsafe static int i_called_pgms(int model_id, int obj_class, int obj_id, int type, t_reftype* p_pgms)
	{
		return called_pgms(model_id, obj_class, obj_id, type, p_pgms);
	}

	/// <summary>
	/// A prompt that does not exist yet (id 0) always needs specification; an existing one (id
	/// above 0) needs it when i_specification_needed says so or it is header-only, checked in that
	/// order; a negative id returns false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool PromptNeedsSpecification(int generator, int mdl_id, int obj_class, sbyte* obj_name, sbyte* spc_path)
	{
		bool result = false;
		string name = new string(obj_name);
		int objId = Jalnora.Specifier.Helper.ObjectInfo.i_prompt_id(mdl_id, obj_class, name);

		if (objId == 0 || (objId > 0 && (Jalnora.Specifier.Helper.ObjectInfo.i_specification_needed(generator, mdl_id, obj_class, objId, true) != 0 || Jalnora.Specifier.Helper.ObjectInfo.IsHeaderOnly(mdl_id, obj_class, objId))))
		{
			result = true;
		}

		return result;
	}

	internal static int i_is_automatic_prompt(int mdl_id, int obj_class, int obj_id)
	{
		return Jalnora.Specifier.Helper.ObjectInfo.IsAutomaticPrompt(mdl_id, obj_class, obj_id);
	}

	internal static int i_nextobj(int mod, int obj_class, int obj)
	{
		return Jalnora.Specifier.Helper.ObjectInfo.next_obj(mod, obj_class, obj);
	}

	internal static void i_start_obj(int model_id, int obj_class, int obj_id)
	{
		Jalnora.Specifier.Helper.ObjectInfo.i_start_obj(model_id, obj_class, obj_id);
	}

	internal static void i_end_obj(int model_id, int obj_class, int obj_id)
	{
		Jalnora.Specifier.Helper.ObjectInfo.i_end_obj(model_id, obj_class, obj_id);
	}

	/// <summary>
	/// Result is overwritten even when retVal reports failure, and a null result is copied as an
	/// empty string; get_object_sub_parm and get_trnlevel_prop below work the same way.
	/// </summary>
	internal unsafe static int get_object_parm(int Model, int Class, int Id, sbyte* Ambient, sbyte* Result, int bufLen)
	{
		string strAmbient = new string(Ambient);
		string result = null;
		int retVal = Jalnora.Specifier.Helper.ObjectInfo.GetObjectParm(Model, Class, Id, strAmbient, out result, bufLen);
		StrNCpy(Result, result, (uint)bufLen);
		return retVal;
	}

	internal unsafe static int get_object_sub_parm(int Model, int Class, int Id, sbyte* SubName, sbyte* Ambient, sbyte* Result, int bufLen)
	{
		string strSubName = new string(SubName);
		string strAmbient = new string(Ambient);
		string strResult = null;
		int retVal = Jalnora.Specifier.Helper.ObjectInfo.GetPublicMethodParm(Model, Class, Id, strSubName, strAmbient, out strResult, bufLen);
		StrNCpy(Result, strResult, (uint)bufLen);
		return retVal;
	}

	internal static int i_allow_nulls(int mod, int tbl, int attri)
	{
		return Jalnora.Specifier.Helper.TableInfo.i_allow_nulls(mod, tbl, attri);
	}

	/// <summary>
	/// Copies from's bytes, as converted by String2Char, into to, stopping after nSize characters
	/// or at the terminator, and always writes a zero byte where copying stopped; a null from is
	/// copied as an empty string. Example: nSize 4 and "abcdef" copy a, b, c, d and put the zero at
	/// to[4]; "ab" copies a and b with the zero at to[2]; nSize 0 writes only to[0].
	/// </summary>
	internal unsafe static void StrNCpy(sbyte* to, string from, uint nSize)
	{
		string fromPtr;

		if (from != null)
		{
			fromPtr = from;
		}
		else
		{
			fromPtr = "";
		}

		sbyte* toPtr;
		uint copySize = 0;
		sbyte* fromPtrPtr;
		Jalnora.Interop.String2Char s2c = default(Jalnora.Interop.String2Char);
		sbyte currChar;
		Jalnora.Interop.String2Char s2c2 = new Jalnora.Interop.String2Char(fromPtr);

		// The String2Char buffer is disposed in finally, so it is released even when an exception
		// escapes the copy.
		try
		{
			s2c = s2c2;

			fromPtrPtr = s2c.op_Implicit();
			toPtr = to;

			if (0 < nSize)
			{
				do
				{
					currChar = *fromPtrPtr;
					*toPtr = currChar;

					if (currChar == (sbyte)(0))
					{
						break;
					}

					copySize = copySize + 1;
					toPtr = toPtr + 1;
					fromPtrPtr = fromPtrPtr + 1;
				}
				while (copySize < nSize);
			}

			*toPtr = (sbyte)(0);
		}
		finally
		{
			((System.IDisposable)(s2c)).Dispose();
		}
	}

	/// <summary>
	/// value is overwritten whether or not the preference was found, and ok reports the helper's
	/// status; i_environment_prop_c below follows the same rule for model properties.
	/// </summary>
	internal unsafe static int dstorepref_c(sbyte* name, int datsto, int modelid, sbyte* value, int valuelen)
	{
		string name2 = new string(name);
		string value2 = null;
		int ok = Jalnora.Specifier.Helper.DataStoreInfo.i_dstorepref(modelid, datsto, name2, out value2);
		StrNCpy(value, value2, (uint)valuelen);
		return ok;
	}

	internal unsafe static int i_environment_prop_c(int model_id, sbyte* name, sbyte* value, int valuelen)
	{
		string name2 = new string(name);
		string value2 = null;
		int ok = Jalnora.Specifier.Helper.Requests.ModelInfo.GetPropValue(model_id, name2, out value2) ? 1 : 0;
		StrNCpy(value, value2, (uint)valuelen);
		return ok;
	}

	internal unsafe static int i_directory(sbyte* filespec, t_reftype* p_files)
	{
		System.Collections.Generic.IEnumerable<string> files = null;

		if (Jalnora.Specifier.Helper.PathInfo.i_directory(new string(filespec), out files) != 0 && putstrlst_d(files, p_files) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Accepts p_xname only when its first word is 3 or 4, the kinds puttxt_d treats as text, and
	/// reads the C string at offset 12; any other kind, or a name with no class 6 object, returns 0
	/// and leaves *pxid untouched.
	/// </summary>
	internal unsafe static int i_xfileid(int model_id, t_reftype* p_xname, int* pxid)
	{
		int type;
		type = *(int*)(p_xname);

		string name = (type == 4 || type == 3) ? new string((sbyte*)(*(int*)((nint)p_xname + 12))) : null;

		if (name != (string)null)
		{
			int objId = Jalnora.Specifier.Helper.ObjectInfo.i_obj_id(model_id, 6, name);
			if (objId != 0)
			{
				*pxid = objId;
				return 1;
			}
		}

		return 0;
	}

	/// <summary>
	/// *pxid receives whatever i_xmap produced even when ok is 0; the name goes to p_xname only
	/// after a successful lookup.
	/// </summary>
	internal unsafe static int i_xmap(int model_id, int table_id, int* pxid, t_reftype* p_xname)
	{
		int xid;
		string name = null;
		int ok = Jalnora.Specifier.Helper.DataViewInfo.i_xmap(model_id, table_id, out xid, out name);
		*pxid = xid;

		if (ok != 0 && puttxt_d(name, p_xname) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal unsafe static int i_all_xmaps(int model_id, int table_id, t_reftype* p_xnames)
	{
		string list = null;

		if (Jalnora.Specifier.Helper.DataViewInfo.i_all_xmaps(model_id, table_id, out list) != 0 && puttxt_d(list, p_xnames) != 0)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}

	internal unsafe static int get_trnlevel_prop(int Model, int TrnId, int LvlNo, int PropertyId, sbyte* Result, int bufLen)
	{
		string result = null;
		int retval = Jalnora.Specifier.Helper.ObjectInfo.i_getTrnLevelProperty(Model, TrnId, LvlNo, PropertyId, out result);
		StrNCpy(Result, result, (uint)bufLen);
		return retval;
	}

	/// <summary>
	/// GetAttributeValueRange fills p_cond through the wrapper, which is disposed on every path; 1
	/// is returned only when the helper reports true.
	/// </summary>
	internal unsafe static int i_att_v_list(int mod, int attri, t_reftype* p_cond)
	{
		Jalnora.Interop.Specifier.ReftypeStructureWrapper wrapper = new Jalnora.Interop.Specifier.ReftypeStructureWrapper(p_cond);

		try
		{
			if (!Jalnora.Specifier.Helper.Helpers.ParserHelper.GetAttributeValueRange(mod, attri, wrapper))
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}
		finally
		{
			if (wrapper != null) ((System.IDisposable)(wrapper)).Dispose();
		}
	}

	/// <summary>
	/// Works like i_att_v_list, but GetVariableValueRange resolves the variable expression vExp
	/// within the given object.
	/// </summary>
	internal unsafe static int i_var_valuerange(int mod, int objClass, int objId, sbyte* vExp, t_reftype* valRange)
	{
		string varExp = new string(vExp);
		Jalnora.Interop.Specifier.ReftypeStructureWrapper wrapper = new Jalnora.Interop.Specifier.ReftypeStructureWrapper(valRange);

		try
		{
			if (!Jalnora.Specifier.Helper.Helpers.ParserHelper.GetVariableValueRange(mod, objClass, objId, varExp, wrapper))
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}
		finally
		{
			if (wrapper != null) ((System.IDisposable)(wrapper)).Dispose();
		}
	}

	internal static int i_daemon_dynq(int cmd, int cmd_parms)
	{
		return Jalnora.Specifier.Helper.DynQDaemon.GetNextTask(cmd, cmd_parms);
	}
}
