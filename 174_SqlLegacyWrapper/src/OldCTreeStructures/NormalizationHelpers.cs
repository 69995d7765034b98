using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Patterns;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.SDT;


using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using Jalnora.Common.Language.ComponentModel;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;

namespace OldCTreeStructures
{
    public class StructureLoader
    {
        public static unsafe void  SetGXObject(Jalnora.Architecture.Common.Objects.KBObject kbObject, objint_rec_s* objRecord)
        {
            objRecord->model_id = kbObject.Model.Id;
            objRecord->cls_id = Module1.bcp(kbObject.Type);
            objRecord->id = kbObject.Id;
            Module1.bcm(objRecord->nam, kbObject.Name, 128);
            Module1.bcm(objRecord->desc, kbObject.Description, 256);
            objRecord->table = 0;
            objRecord->pgmname_cur = 1;
            byte tmp1;
            tmp1 = 1;
            // Only data-view objects with class code 0 get a nonzero type: 2 when DWType equals
            // "MEASURE" (case-insensitive), 4 for any other value, including an empty one.
            // Everything else keeps 1.
            if (objRecord->cls_id == 0 && kbObject.GetPropertyValue<bool>("IsDW"))
            {
                if (String.Compare(kbObject.GetPropertyValueString("DWType"), "MEASURE", true) != 0)
                    tmp1 = 4;
                else
                    tmp1 = 2;
            }
            objRecord->dw = tmp1;
        }

        public static unsafe void SetAttribute(CaldaTro.Common.Objects.Attribute attribute, ATT_FLSTR* attRecord)
        {
            attRecord->model_id = attribute.Model.Id;
            int attId = attribute.Id;
            attRecord->id = attId;
            attRecord->sDataDictionaryItem = attId;
            // A supertype id of 0 counts as no supertype, leaving the attribute's own id as the
            // dictionary item.
            if (attribute.SuperTypeKey != null && attribute.SuperTypeKey.Id != 0)
                attRecord->sDataDictionaryItem = attribute.SuperTypeKey.Id;
            Module1.bcm(attRecord->nam, attribute.Name, 128);
            Module1.bcm(attRecord->desc, attribute.Description, 256);
            // These byte casts keep only the low 8 bits. For example, a Decimals of 300 is stored
            // as 44.
            attRecord->att_typ = (byte)attribute.Type;
            attRecord->att_cls = (byte)attribute.Class;
            attRecord->len = attribute.Length;
            attRecord->dec = (byte)attribute.Decimals;
            attRecord->len_cal = 0;
            attRecord->max_cal = 0;
            attRecord->ind_lvl = 0;
            attRecord->is_signed = attribute.Signed;
            attRecord->is_blob_or_charcols = 0;
        }

        public static unsafe void SetFormula(
            KBModel model, Formula formula, form_s* formulaRecord)
        {
            // -1 matches no real token, so the first token never sees a "previous" prefix or
            // class.
            TokensIds lastType = (TokensIds)(-1);
            CommandTokenizer.Context context = new CommandTokenizer.Context();
            string content = null;
            bool prependLastToken = false;

            form_token_s *pForm = &formulaRecord->form;
            int count = 0;
            for (int i = 0; i < formula.Count; ++i)
            {
                // Use the previous type
                TokensIds prevType = lastType;
                lastType = formula[i].TokenId;

                switch (lastType)
                {
                    case TokensIds.Space:
                    case TokensIds.NewLine:
                        break;

                    case TokensIds.AttributeNameWithPrefix:
                        // A prefix token is dropped only when it ends in ':' and is a valid
                        // prefix. Any other text falls through and is emitted as an ordinary
                        // token.
                        if (formula[i].Text[formula[i].Text.Length - 1] != ':' ||
                            !ReservedWordManager.IsValidPrefix(null, formula[i].Text))
                            goto default;
                        break;

                    case TokensIds.Variable:
                        if (prevType == TokensIds.ProcedurePref ||
                            prevType == TokensIds.FunctionWithParmsPref)
                        {
                            // Variables following a function or procedure prefix are ignored
                            context.SetIgnoredToken(TokensIds.Variable);
                            break;
                        }
                        goto default;

                    case TokensIds.Existential:
                        prependLastToken = true;
                        break;

                    default:
                        if (count >= 512)
                        {
                            // The check runs before each write, so at most 512 records are ever
                            // stored. The 513th emitted token aborts the whole formula.
                            throw new GxException("Cannot evaluate formula");
                        }

                        if (prependLastToken == true)
                        {
                            // Concat the previous token with the current one
                            content = formula[i - 1].Text + formula[i].Text;
                            content = context.GetNormalizedText(lastType, content);
                            prependLastToken = false;
                        }
                        else
                        {
                            content = context.GetNormalizedText(lastType, formula[i].Text);
                        }

                        int nextId = formula[i].Id;

                        switch(lastType)
                        {
                            case TokensIds.FunctionWithParmsPref:		
                                if (!content.EndsWith("("))
                                    content += "(";
                                break;
                            case TokensIds.ObjClass:
                                context.SetClass(content, formula[i].Id);
                                break;
                            case TokensIds.ObjName:
                                if (prevType == TokensIds.ObjClass)
                                {
                                    EntityKey variableKey = new EntityKey(context.ObjClassGuid, formula[i].Id);
                                    if (variableKey != null)
                                    {
                                        KBObject theVariable = KBObject.Get
                                            (model, variableKey);

                                        if (theVariable != null)
                                        {
                                            int objClass = context.ObjClassShort;
                                            // GetObjectInfo may rewrite the class, the id, the
                                            // text and the token type. The record below stores
                                            // whichever values it returns.
                                            lastType = CommandTokenizer.Context.GetObjectInfo(theVariable, ref objClass, ref nextId, ref content, lastType);

                                            // If the object reports another class, we override the objClassId in data.
                                            if (objClass != context.ObjClassShort)
                                                pForm->serverUserExt = objClass;
                                        }
                                    }
                                }
                                break;
                            case TokensIds.Domain:
                                context.Domain = Domain.Get(model, formula[i].Id);
                                break;
                        }
                        pForm->token_id = (int)lastType;
                        pForm->type = nextId;
                        if (lastType != TokensIds.Attribute)
                        {
                            GenexusWrappers.String2Char nativeContent = new GenexusWrappers.String2Char(content);
                            try
                            {
                                // The pointer stored here has to outlive nativeContent, which is freed just
                                // below.
                                pForm->tokenstr = Module1._strdup(nativeContent);
                            }
                            finally
                            {
                                nativeContent.Dispose();
                            }	                    
                        }
                        else
                        {
                            // Attribute tokens carry no text; they are identified only by the id
                            // stored in type.
                            pForm->tokenstr = null;
                        }
                        count++;
                        pForm = &pForm[1];
                        break;
                }
            }
            // Spaces, newlines, dropped prefixes, existential markers and ignored variables write
            // nothing. So countf can be smaller than formula.Count.
            formulaRecord->countf = count;
        }
    }
}

namespace GenexusWrappers
{
    public class KBContext
    {
        /// <summary>
        /// Each thread keeps its own KB. GetModel and GetDesignModel throw on a thread that never
        /// called SetCurrentKB(KnowledgeBase), or once the weak target has been collected.
        /// </summary>
        [ThreadStatic]
        private static Jalnora.Common.WeakReference<KnowledgeBase> m_CurrentKB;

        public static void SetCurrentKB(string location)
        {
            // The working directory is process-wide, unlike m_CurrentKB. This overload does not
            // touch m_CurrentKB.
            Environment.CurrentDirectory = location;
            Jalnora.Udm.Layers.Data.SQL.GxConnectionProvider.SetCurrentConnection(location);
        }
                
        public static void SetCurrentKB(KnowledgeBase kb)
        {
            m_CurrentKB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
            string location = kb.Location;
            Environment.CurrentDirectory = location;
            Jalnora.Udm.Layers.Data.SQL.GxConnectionProvider.SetCurrentConnection(location);
        }

        public static KBModel GetModel(int modelId)
        {
            KnowledgeBase kb = m_CurrentKB != null ? m_CurrentKB.Target : null;
            if (kb != null)
                return kb.GetModel(new EntityKey(EntityType.BuiltInType.Model, modelId));
            else
                throw new InvalidOperationException("KBContext knowledge base is not set");
        }

        public static KBModel GetDesignModel(int modelId)
        {
            KnowledgeBase kb = m_CurrentKB != null ? m_CurrentKB.Target : null;
            if (kb != null)
                return kb.GetModel(new EntityKey(EntityType.BuiltInType.Model, modelId)).GetDesignModel();
            else
                throw new InvalidOperationException("KBContext knowledge base is not set");
        }
    }

    public class String2Char : IDisposable
    {
        unsafe byte* m_sptr;

        public unsafe String2Char(string s)
        {
            string str;

            if (s != null)
                str = s;
            else
                str = "";

            IntPtr ptr = Marshal.StringToHGlobalAnsi(str);
            m_sptr = (byte*)ptr.ToPointer();
        }

        void Free()
        {
            unsafe
            {
                IntPtr ptr = new IntPtr(m_sptr);
                Marshal.FreeHGlobal(ptr);
            }
        }

        public unsafe static implicit operator byte*(String2Char value)
        {
            return value.m_sptr;
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                IntPtr ptr = new IntPtr(m_sptr);
                Marshal.FreeHGlobal(ptr);
            }
        }

        public void Dispose()
        {
            // inhibit calls to destructor, since storage for this
            // object has already been freed from the managed side
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    // Sends calls to native code
    internal partial class GXIOStructurePartWrapper
    {
        private static unsafe void InsertLevel(TransactionLevel level)
        {
            GenexusWrappers.KBContext.SetCurrentKB(level.Structure.KBObject.KB);

            int modelId = level.Structure.KBObject.Model.Id;
            int objId = level.Structure.KBObject.Id;
            int levelId = level.Id;

            // Level 1 sends nothing. Deeper levels send the name with selector 0 and then the
            // description with selector 2, and each buffer is freed even if the call throws.
            if (levelId > 1)
            {
                String2Char levelName = new String2Char(level.Name);
                try
                {
                    Module1.SaveLevelInfo(modelId, objId, levelId, 0, levelName);
                }
                finally
                {
                    levelName.Dispose();
                }

                String2Char levelDescription = new String2Char(level.Description);
                try
                {
                    Module1.SaveLevelInfo(modelId, objId, levelId, 2, levelDescription);
                }
                finally
                {
                    levelDescription.Dispose();
                }
            }
        }

#if PARSE_STRUCTURE
        // Left out of the build: nothing calls this private method, and the ParseLevel it needs (which fills the
        // native VIEW_DSD/KEY_DSD levels) is in no file; those records' layout is in no file either.
        private static unsafe void ParseStructure(StructurePart pStructure, VIEW_DSD* pViewDsd, KEY_DSD* pKeyDsd)
        {
            // Initialize view dsd and key dsd, to be filled later
            pViewDsd->nlevels = 0;
            pKeyDsd->nkeylevels = 0;
            // Var that hold working key (and view) variables values while parsing levels (level dependant)
            List<int> keySizes = new List<int>();
            List<int> viewSizes = new List<int>();
            // Parse root level
            ParseLevel(pStructure.Root, pViewDsd, pKeyDsd, keySizes, viewSizes);
        }
#endif
    }

    public partial class NormalizationFunctions
    {
        public static void SaveDataView(DataView dataview, int oldAssocTableId)
        {
            GenexusWrappers.KBContext.SetCurrentKB(dataview.KB);

            // The previously associated table is updated first and then the current one, so both
            // are refreshed when the association changes. A mapped id of 0 skips that update.
            if (oldAssocTableId != 0)
            {
                int MappedTable = TableFunctions.GetMappedTableId(dataview.Model, oldAssocTableId);
                if (MappedTable != 0)
                {
                    Module1.obj_update(dataview.Model.Id, 7, MappedTable);
                }
            }

            EntityKey key = dataview.AssociatedTableKey;

            if (key != null)
            {
                int tableId = TableFunctions.GetMappedTableId(dataview.Model, key.Id);
                if (tableId != 0)
                {
                    Module1.obj_update(dataview.Model.Id, 7, tableId);
                }
            }
        }

        public static void StartingNormalization()
        {
#if NATIVE_ENGINE
            // The native engine's normalization session (not on this machine: "Method has zero rva" at every import).
            Module1.bhf();
#endif
        }

        public static void EndNormalization()
        {
#if NATIVE_ENGINE
            Module1.bhg();
#endif
        }

        public static bool IsOkToDeleteTables()
        {
            return null != Jalnora.Udm.Layers.Data.SQL.GxConnectionProvider.GetCurrentConnectionData(CacheConstant.CACHE_DELETING_TABLES_MANAGED);
        }

        public static bool IsOkToDeleteSystemIndexes()
        {
            return null != Jalnora.Udm.Layers.Data.SQL.GxConnectionProvider.GetCurrentConnectionData(CacheConstant.CACHE_DELETING_TABLES_MANAGED);
        }



        public static void DefineAllIndexes(KBModel model, List<EntityKey> pAffectedObjects)
        {
#if NATIVE_ENGINE
            // The native engine's index definition (not on this machine); 092's normalization gives each table its
            // indexes as the transactions are saved.
            Module1.biz(model, 0, pAffectedObjects);
#endif
        }

        public static void DeleteAttribute(CaldaTro.Common.Objects.Attribute attribute)
        {
            KBContext.SetCurrentKB(attribute.KB);

            GXIOAttributeWrapper.Delete(attribute);
        }

        public static void DeleteObject(KBObject kbObject)
        {
            KBContext.SetCurrentKB(kbObject.KB);
            int commandShort;
            // Folders, and types with no short class code, are skipped entirely. Otherwise the
            // program is deleted in the object's own model and then in every model of its
            // environment.
            if (kbObject.Type != CaldaTro.Common.ObjClass.Folder && CaldaTro.Common.ObjClass.TryToShortObjClass(kbObject.Type, out commandShort))
            {
#if NATIVE_ENGINE
                // The native engine's program records (not on this machine: "Method has zero rva" at every delete).
                Module1.delete_gxprg(kbObject.Model.Id, commandShort, kbObject.Id);
                foreach (var loadedModel in kbObject.Model.Environment.Models)
                {
                    Module1.delete_gxprg(loadedModel.Id, commandShort, kbObject.Id);
                }
#endif
            }
        }


        /// <summary>
        /// This runs the same calls as the individual Clear methods below, in the same order.
        /// </summary>
        public static unsafe void ClearAllCaches()
        {
            Module1.att_class_sub_mdl(0);
            Module1.reset_tbl();
            Module1.reset_tba_tbl();
            Module1.tbl_atri_cached(8, 0, null, null);
            Module1.obj_info_cached(8, 0, null, null);
#if NATIVE_ENGINE
            // The native engine's own caches (not on this machine): on rollback they failed over the error that
            // caused it.
            Module1.on_change_model_class_len(-1);
            Module1.REDTBL_clear();
#endif
        }

        public static void ClearAttSubtypeAndClassCache()
        {
            Module1.att_class_sub_mdl(0);
        }

        public static void ClearTableKeyCache()
        {
            Module1.reset_tbl();
        }

        public static unsafe void ClearTableCompositionCache()
        {
            Module1.reset_tba_tbl();
            Module1.tbl_atri_cached(8, 0, null, null);
        }

        public static unsafe void ClearObjInfoCache()
        {
            Module1.obj_info_cached(8, 0, null, null);
        }

        public static void ClearSignificantObjectLengthCache()
        {
            Module1.on_change_model_class_len(-1);
        }

        public static void ClearRedundantTablesStructure()
        {
            Module1.REDTBL_clear();
        }

        /// <summary>
        /// This clears every cache that ClearAllCaches does, then also resets model info and
        /// releases the KB memory held natively.
        /// </summary>
        public static unsafe void Reset()
        {
            Module1.att_class_sub_mdl(0);
            Module1.reset_tbl();
            Module1.reset_tba_tbl();
            Module1.tbl_atri_cached(8, 0, null, null);
            Module1.obj_info_cached(8, 0, null, null);
            Module1.on_change_model_class_len(-1);
            Module1.REDTBL_clear();

            Module1.mdl_info(-1);

            Module1.ReleaseKBMemory();
        }
    }
}
