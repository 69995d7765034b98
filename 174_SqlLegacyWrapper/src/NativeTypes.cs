// The record and object layouts of the earlier product's native libraries (GXAPI, c-tree, the C++ and ATL/MFC
// runtimes) that the decompiled glue of this part passes by pointer. The libraries are not on this machine; the
// layouts are declared from their callers: a struct the code only points at is empty, the fields are those the
// code reads.

public struct ATT_FLSTR { }
public struct CArchive { }
public struct CDWordArray { }
public struct CDumpContext { }
public struct CIniFileCache { }
public struct CKATT_FLSTR { }
public struct CKA_PRIMARY_KEY_s { }
public struct CK_FLSTR { }
public struct CK_PRIMARY_KEY_s { }
public struct CObject { }
public struct CPromptOptions { }
public struct CPromptValues { }
public struct CRuntimeClass { }
public struct CStringArray { }
public struct CWordArray { }
public struct GXDATE { }
public struct HKEY__ { }
public struct IDX_FLSTR { }
public struct IDX_PRIMARY_KEY_s { }
public struct ISectionNamesIterator { }
public struct IXA_FLSTR { }
public struct IXA_PRIMARY_KEY_s { }
public struct KEY_DSD { }
public struct MDL_FLSTR { }
public struct TBATT_FLSTR { }
public struct TBA_ATTRI_s { }
public struct TBA_PRIMARY_KEY_s { }
public struct TBL_FLSTR { }
public struct TBL_PRIMARY_KEY_s { }
public struct VIEW_DSD { }
public struct VWD_FLSTR { }
public struct VWD_PRIMARY_KEY_s { }
public struct VWK_FLSTR { }
public struct _RTL_CRITICAL_SECTION { }
public struct _s__ThrowInfo { }
public struct _variant_t { }
public struct ck_comp_s { }
public struct form_s { }
public struct lclass_s { }
public struct lvector_s { }
public struct obj_rec_s { }
public struct obj_upd_pkey_s { }
public struct obj_upd_rec_s { }
public struct objint_rec_s { }
public struct ocls_pkey { }
public struct ocls_rec { }
public struct oinf_attk { }
public struct oinf_pkey { }
public struct oinf_rec { }
public struct sup_tbl_s { }
public struct svector_s { }
public struct tagVARIANT { }
public struct tbl_ck_s { }
public struct tbl_s { }
public struct _bstr_t { public struct Data_t { } }
public struct CGenerator { public enum eUI { Sequential } }
public enum ObjOper { }
namespace ATL
{
	public struct bz { }
	public struct dv { }
	public struct CComBSTR { }
	public struct CRegKey { }
	public struct CHandle { }
	public struct CComVariant { }
	public struct CFileTimeSpan { }
	public struct IAtlStringMgr { }
	public struct CAtlReleaseManagedClassFactories { }
	public struct CComCriticalSection { }
	public struct CComTypeInfoHolder { public struct stringdispid { } }
}
namespace std
{
	public struct l { }
	public struct mv { }
	public struct exception { }
	public struct MDL_FLSTR { }
	public struct nz { }
	public struct _Container_base_aux { }
	public struct runtime_error { }
	public struct logic_error { }
}
