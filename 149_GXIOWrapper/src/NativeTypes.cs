// The record layouts of the earlier product's native c-tree library that the decompiled wrappers of this part
// pass by pointer (the library is not on this machine). The code reads them by byte offset, so each is declared
// from its callers as an opaque struct.

public struct EntProp_FLSTR { }
public struct EntProp_PrimaryKey_s { }
public struct EntVerComp_FLSTR { }
public struct EntityVersion_FLSTR { }
public struct EntityVersion_PrimaryKey_s { }
public struct Entity_FLSTR { }
public struct GXDATE { private int m_Value; }
public struct MDL_FLSTR { }
public struct MdlEntHistory_FLSTR { }
public struct MdlEntOut_FLSTR { }
public struct MdlEntOut_PrimaryKey_s { }
public struct MdlEntToTbl_FLSTR { }
public struct MdlEntToTbl_PrimaryKey_s { }
public struct MdlEntVer_FLSTR { }
public struct MdlEntVer_PrimaryKey_s { }
public struct MdlXRef_FLSTR { }
public struct MdlXRef_FromEntityXRef_s { }
public struct MdlXRef_PrimaryKey_s { }
public struct String2Char { }
public struct Type_FLSTR { }
public struct ifil { }
