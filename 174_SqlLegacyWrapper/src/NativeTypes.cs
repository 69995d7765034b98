// The record and object layouts of the earlier product's native libraries (GXAPI, c-tree, the C++ and ATL/MFC
// runtimes) that the decompiled glue of this part passes by pointer. The libraries are not on this machine; the
// layouts are declared from their callers: a struct the code only points at is empty, the fields are those the
// code reads.

public unsafe struct ATT_FLSTR { public int model_id; public int id; public fixed byte nam[128]; public fixed byte desc[256]; public byte att_typ; public byte att_cls; public int len; public byte dec; public int len_cal; public int max_cal; public int ind_lvl; public bool is_signed; public int is_blob_or_charcols; public int sDataDictionaryItem; }
/// <summary>
/// Empty structs like this one are only pointed at: the code passes their addresses and never reads
/// a field, so no size or layout is needed here.
/// </summary>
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
/// <summary>
/// Declares only model_id, the one field read through this pointer.
/// </summary>
public struct IDX_PRIMARY_KEY_s { public int model_id; }
public struct ISectionNamesIterator { }
public struct IXA_FLSTR { }
public struct IXA_PRIMARY_KEY_s { public int model_id; public int table_id; public int index_id; }
public struct KEY_DSD { public int nkeylevels; }
public struct MDL_FLSTR { }
/// <summary>
/// In sequential layout these fields fall at offsets 0, 4, 8, 12, 16 and 17, the same offsets
/// TBL_ATRIHelper.ReadNextRecord writes.
/// </summary>
public struct TBATT_FLSTR { public int model_id; public int table_id; public int attribut_id; public int position_rcfd; public byte status; public byte source; }
public struct TBA_ATTRI_s { }
public struct TBA_PRIMARY_KEY_s { }
/// <summary>
/// Empty here, yet TABLESHelper.ReadNextRecord writes at offsets up to 155 of the record a
/// TBL_FLSTR pointer names. The record's layout is reached by byte offset, not by field.
/// </summary>
public struct TBL_FLSTR { }
public struct TBL_PRIMARY_KEY_s { }
public struct VIEW_DSD { public int nlevels; }
public struct VWD_FLSTR { }
public struct VWD_PRIMARY_KEY_s { }
/// <summary>
/// Eight ints at offsets 0 to 28, which VIEW_KEYHelper.ReadNextRecord fills by field name.
/// </summary>
public struct VWK_FLSTR { public int model_id; public int trn_id; public int key_num; public int key_num_sup; public int table_id; public int min; public int max; public int avg; }
public struct VWK_PRIMARY_KEY_s { public int model_id; }
public struct _RTL_CRITICAL_SECTION { }
public struct _s__ThrowInfo { }
public struct _variant_t { }
public struct ck_comp_s { }
/// <summary>
/// The token is embedded by value, not referenced by pointer.
/// </summary>
public struct form_s { public int countf; public form_token_s form; }
public unsafe struct form_token_s { public int token_id; public int type; public int serverUserExt; public byte* tokenstr; }
public struct lclass_s { }
public struct lvector_s { }
public struct obj_rec_s { }
public struct obj_upd_pkey_s { public int model_id; public int obj_class; public int obj_id; }
/// <summary>
/// obj_timestamp holds the empty GXDATE by value; OBJ_UPDHelper fills it from
/// Module1.gxdate_from_SqlDateTime.
/// </summary>
public struct obj_upd_rec_s { public int model_id; public int obj_class; public int obj_id; public int obj_updtype; public GXDATE obj_timestamp; }
/// <summary>
/// nam and desc are fixed buffers, 128 and 256 bytes stored inline, so the text travels inside the
/// struct and not as a reference.
/// </summary>
public unsafe struct objint_rec_s { public int model_id; public int cls_id; public int id; public fixed byte nam[128]; public fixed byte desc[256]; public int table; public byte pgmname_cur; public byte dw; }
public struct ocls_pkey { }
public struct ocls_rec { }
public struct oinf_attk { }
public struct oinf_pkey { }
/// <summary>
/// value is a 32-byte inline buffer.
/// </summary>
public unsafe struct oinf_rec { public int obj_class; public int obj_id; public byte info_type; public uint row; public uint col; public int scr_att; public byte token_type; public fixed byte value[32]; }
public struct sup_tbl_s { }
public struct svector_s { }
public struct tagVARIANT { }
public struct tbl_ck_s { }
public struct tbl_s { }
/// <summary>
/// The nested types exist only so that nested native type names resolve.
/// </summary>
public struct _bstr_t { public struct Data_t { } }
public struct CGenerator { public enum eUI { Sequential } }
/// <summary>
/// No members, so any value reaches it by cast alone.
/// </summary>
public enum ObjOper { }
namespace ATL
{
	/// <summary>
	/// The ATL and std namespaces repeat the C++ namespaces so that qualified names such as
	/// std.MDL_FLSTR resolve.
	/// </summary>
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
	/// <summary>
	/// A separate type from the global MDL_FLSTR; MODELHelper.ReadNextRecord takes a pointer to
	/// this one.
	/// </summary>
	public struct MDL_FLSTR { }
	public struct nz { }
	public struct _Container_base_aux { }
	public struct runtime_error { }
	public struct logic_error { }
}
