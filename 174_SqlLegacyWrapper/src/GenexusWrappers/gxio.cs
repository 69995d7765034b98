#if REPEATED_CLASS
namespace GenexusWrappers
{
    public class CTreeException : Jalnora.Common.Diagnostics.GxException, System.IDisposable
    {
        private string m_MessageCode;
        private int m_IOCode;
        public CTreeException(string message, int ioCode) : base(message)
        {
            this.m_MessageCode = null;
            this.m_IOCode = ioCode;
        }
        public CTreeException(string message, string messageCode) : base(message)
        {
            this.m_MessageCode = messageCode;
            this.m_IOCode = 0;
        }
        public CTreeException(string message) : base(message)
        {
            this.m_MessageCode = null;
            this.m_IOCode = 0;
        }
        /// <summary>
        /// A message code, when present, is shown in place of the IO code.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("Error: ");
            if (this.m_MessageCode != null)
            {
                stringBuilder.Append(this.m_MessageCode);
            }
            else
            {
                stringBuilder.Append(this.m_IOCode);
            }
            stringBuilder.AppendFormat("  \n{0}", base.ToString());
            return stringBuilder.ToString();
        }
        /// <summary>
        /// This is 0 for exceptions built from a message code or a bare message.
        /// </summary>
        public int get_Code()
        {
            return this.m_IOCode;
        }
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }
        /// <summary>
        /// Nothing is released on dispose; it only keeps the finalizer from running.
        /// </summary>
        public sealed override void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
#endif
namespace GenexusWrappers
{
    internal class GXIOAttributeWrapper
    {
        public GXIOAttributeWrapper()
        {
        }

        /// <summary>
        /// Deletes the attribute's record from the earlier KB (the native attribute file).
        /// </summary>
        public static unsafe void Delete(CaldaTro.Common.Objects.Attribute attribute)
        {
            ATT_FLSTR record = new ATT_FLSTR();
            OldCTreeStructures.StructureLoader.SetAttribute(attribute, &record);
            Module1.ioc_DeleteAttribute(&record);
        }
    }
}
namespace GenexusWrappers
{
    internal class GXIOFormulaWrapper
    {
        public GXIOFormulaWrapper()
        {
        }
    }
}
namespace GenexusWrappers
{
    internal class GXIOGXObjectWrapper
    {
        public GXIOGXObjectWrapper()
        {
        }
    }
}
namespace GenexusWrappers
{
    public partial class ModelFunctions
    {
        public static System.DateTime GetDate(Jalnora.Architecture.Common.Objects.KBModel model, int nDateId)
        {
            // The current KB is set before the native call so the date is read from this model's
            // KB.
            KBContext.SetCurrentKB(model.KB);
            // The date id is cut to a byte, so 256 reads the same date as 0.
            return Module1.DateTime_from_gxdate(Module1.get_objtm(model.Id, 9, 0, (byte)nDateId));
        }
        /// <summary>
        /// Writes the model's record (its name, target path and attribute name length) in the KB at kbLocation,
        /// creating it when the KB has none, and the table and object name lengths of its classes; a length of 0
        /// leaves that length as it is. The record is the native engine's (mdl_info), which is not on this machine:
        /// without NATIVE_ENGINE this is a stand-in that writes nothing (the model's own properties keep the lengths).
        /// </summary>
        public static unsafe void UpdateModel(int modelId, string kbLocation, string modelName, string targetPath, int attNameLen, int tblNameLen, int objNameLen)
        {
#if NATIVE_ENGINE
            KBContext.SetCurrentKB(kbLocation);
            MDL_FLSTR* record = Module1.mdl_info(modelId);
            if (record == null)
            {
                using (String2Char name = new String2Char(modelName))
                    Module1.create_model(modelId, name);
                record = Module1.mdl_info(modelId);
            }
            // The record's layout is MODELHelper's: name from byte 4, attribute name length at 47, path from 52.
            Module1.bcm((byte*)record + 4, modelName, 31);
            Module1.bcm((byte*)record + 52, targetPath, 260);
            if (attNameLen != 0)
                *((byte*)record + 47) = (byte)attNameLen;
            SqlLegacyWrapper.MODELHelper.Update((std.MDL_FLSTR*)record);
            if (tblNameLen != 0)
                Module1.set_class_len(modelId, Module1.bcp(CaldaTro.Common.ObjClass.Table), (byte)tblNameLen);
            if (objNameLen != 0)
                Module1.ObjNameLenChanged(modelId, 0, objNameLen);
#endif
        }
        public static void CheckModel(int modelId, string kbLoaction, string modelName, string targetPath)
        {
            // Passes zero for all three trailing options.
            GenexusWrappers.ModelFunctions.UpdateModel(modelId, kbLoaction, modelName, targetPath, 0, 0, 0);
        }
        public static int ObjClass_from_GUID(System.Guid guid)
        {
            return Module1.bcp(guid);
        }
        public static System.Guid ObjClass_to_GUID(int nObjClass)
        {
            return Module1.bco(nObjClass);
        }
        public static void DeleteModel(int model)
        {
            Module1.del_mdl(model, 1);
        }
        /// <summary>
        /// The native engine's records of a model (not on this machine) are not kept: normalization works from the
        /// KB's own objects (Normalization.cs), which the KB store's model copy carries; nothing more to copy.
        /// </summary>
        public static void CopyModel(int fromModel, int toModel)
        {
        }
    }
}
namespace GenexusWrappers
{
    /// <summary>
    /// The time stamps of the table changes under way on this thread (Module1's Begin/EndTableChanges and
    /// PushTopDate/PopTopDate): the innermost is on top.
    /// </summary>
    internal class DateStack
    {
        [System.ThreadStatic]
        private static System.Collections.Generic.Stack<GXDATE> m_Dates;

        public DateStack()
        {
        }

        private static System.Collections.Generic.Stack<GXDATE> Dates
        {
            get { return m_Dates ?? (m_Dates = new System.Collections.Generic.Stack<GXDATE>()); }
        }

        public static void Push(GXDATE date)
        {
            Dates.Push(date);
        }

        public static void Pop()
        {
            Dates.Pop();
        }

        public static GXDATE Top()
        {
            return Dates.Peek();
        }
    }
}
namespace GenexusWrappers
{
    public partial class IndexFunctions
    {
    }
}
namespace GenexusWrappers
{
    public partial class TableFunctions
    {
        public enum mappedTables
        {
            mtTABLE = 1
        }

        /// <summary>
        /// Returns 0 when no UDM table is mapped to this id. The lookup key is the decimal text, so
        /// 42 becomes "42".
        /// </summary>
        public static int GetUdmTableId(Jalnora.Architecture.Common.Objects.KBModel model, int mappedTableId)
        {
            string tableId = mappedTableId.ToString();
            var key = model.GetByTableIdTablePK((int)TableFunctions.mappedTables.mtTABLE, tableId);
            if (key == null)
                return 0;
            return key.Id;
        }

        /// <summary>
        /// Returns 0 when no mapping exists or the stored id is not a whole number.
        /// </summary>
        public static int GetMappedTableId(Jalnora.Architecture.Common.Objects.KBModel model, int udmTableId)
        {
            string tableId = null;
            bool found = model.GetEntityToTable(new Jalnora.Udm.Framework.EntityKey(CaldaTro.Common.ObjClass.Table, udmTableId), (int)TableFunctions.mappedTables.mtTABLE, out tableId);
            int id = 0;
            if (found)
                int.TryParse(tableId, out id);
            return id;
        }

        /// <summary>
        /// Yields the same decimal text used as the lookup key in GetUdmTableId.
        /// </summary>
        public static string BuildMappedKey(int mappedTableId)
        {
            int id = mappedTableId;
            return id.ToString();
        }

        /// <summary>
        /// When the level's table has no UDM mapping, Table.Get is asked for id 0.
        /// </summary>
        public static CaldaTro.Common.Objects.Table GetAssociatedTable(Jalnora.Architecture.Common.Objects.KBModel model, Jalnora.Udm.Framework.EntityKey trnKey, int levelId)
        {
#if !NATIVE_ENGINE
            // The native engine's level-to-table record (trnlvltbl) is not on this machine: the level's table is the
            // one of its key in the normalized design worked out from the transactions (Normalization.cs).
            return TableComposition.AssociatedTable(model, trnKey, levelId);
#else
            KBContext.SetCurrentKB(model.KB);
            int tableId = Module1.trnlvltbl(model.Id, trnKey.Id, levelId);
            string tblTableId = tableId.ToString();
            var key = model.GetByTableIdTablePK((int)TableFunctions.mappedTables.mtTABLE, tblTableId);
            int id = 0;
            if (key != null)
                id = key.Id;
            return CaldaTro.Common.Objects.Table.Get(model, id);
#endif
        }

        /// <summary>
        /// An unmapped table is passed to the native lookup as id 0.
        /// </summary>
        public static CaldaTro.Common.Objects.Transaction GetBestAssociatedTransaction(Jalnora.Architecture.Common.Objects.KBModel model, Jalnora.Udm.Framework.EntityKey tblKey)
        {
            KBContext.SetCurrentKB(model.KB);
            string tableId = null;
            bool found = model.GetEntityToTable(new Jalnora.Udm.Framework.EntityKey(CaldaTro.Common.ObjClass.Table, tblKey.Id), (int)TableFunctions.mappedTables.mtTABLE, out tableId);
            int tableIdInt = 0;
            if (found)
                int.TryParse(tableId, out tableIdInt);

            int id = Module1.TableBestTrn(model.Id, tableIdInt, 0);

            return CaldaTro.Common.Objects.Transaction.Get(model, id);
        }
    }
}
internal class CacheConstant
{
    public static string CACHE_DELETING_TABLES_MANAGED = "gxio_managed_deleting_tables";
}
namespace SqlLegacyWrapper
{
    internal partial class MODELHelper
    {
        /// <summary>
        /// This is per thread and starts null on every thread.
        /// </summary>
        [System.ThreadStatic]
        private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;
        /// <summary>
        /// Returns 0 when stored and 1 on a duplicate key. Any other exception propagates after the
        /// DataSet is disposed.
        /// </summary>
        public unsafe static int Add(std.MDL_FLSTR* pRecord)
        {
            gxioSQL.MODELDataAdapter mODELDataAdapter = new gxioSQL.MODELDataAdapter();
            gxioSQL.MODELDataSet mODELDataSet = new gxioSQL.MODELDataSet();
            // The DataSet does not check its own constraints, so a duplicate model surfaces from
            // the adapter's Update as DuplicateKeyException rather than when the row is added.
            mODELDataSet.EnforceConstraints = false;
            int result;
            try
            {
                gxioSQL.MODELDataSet.MODELRow mODELRow = mODELDataSet.MODEL.NewMODELRow();
                // The record is a packed layout read by byte offset: id at 0, name from 4 up to a
                // terminator before 35, then ints at 35, 39 and 43, one byte at 47, an int at 48,
                // and the path from 52. Each int is cut to short, so 70000 is stored as 4464.
                mODELRow.model_id = (short)(*(int*)pRecord);
                // The name and path are read as null-terminated ANSI text in the system code page.
                mODELRow.model_name = new string((sbyte*)pRecord + 4);
                mODELRow.kbase_version = (short)(*(int*)((sbyte*)pRecord + 35));
                mODELRow.last_attri_num = (short)(*(int*)((sbyte*)pRecord + 39));
                mODELRow.DOSFlag = (short)(*(int*)((sbyte*)pRecord + 43));
                mODELRow.att_len = (short)(*(byte*)((sbyte*)pRecord + 47));
                mODELRow.BaseModel = (short)(*(int*)((sbyte*)pRecord + 48));
                mODELRow.model_path = new string((sbyte*)pRecord + 52);
                try
                {
                    mODELDataSet.MODEL.AddMODELRow(mODELRow);
                    mODELDataAdapter.Update(mODELDataSet);
                    result = 0;
                }
                catch (Vallevan.DuplicateKeyException)
                {
                    result = 1;
                }
            }
            finally
            {
                mODELDataSet.Dispose();
            }
            return result;
        }
        /// <summary>
        /// Returns 0 when deleted and 3 when no row has this model id. Only the first matching row
        /// is removed.
        /// </summary>
        public unsafe static int Delete(std.MDL_FLSTR* pRecord)
        {
            gxioSQL.MODELDataAdapter mODELDataAdapter = new gxioSQL.MODELDataAdapter();
            gxioSQL.MODELDataSet mODELDataSet = new gxioSQL.MODELDataSet();
            mODELDataSet.EnforceConstraints = false;
            int result;
            try
            {
                mODELDataAdapter.FillBymodel_id(mODELDataSet, (short)(*(int*)pRecord));
                if (mODELDataSet.MODEL.Count == 0)
                {
                    result = 3;
                }
                else
                {
                    mODELDataSet.MODEL[0].Delete();
                    mODELDataAdapter.Update(mODELDataSet);
                    result = 0;
                }
            }
            finally
            {
                mODELDataSet.Dispose();
            }
            return result;
        }
        /// <summary>
        /// Returns 0 when saved, 1 on a duplicate key and 3 when no row has this model id. The
        /// model id itself is never rewritten.
        /// </summary>
        public unsafe static int Update(std.MDL_FLSTR* pRecord)
        {
            gxioSQL.MODELDataAdapter mODELDataAdapter = new gxioSQL.MODELDataAdapter();
            gxioSQL.MODELDataSet mODELDataSet = new gxioSQL.MODELDataSet();
            mODELDataSet.EnforceConstraints = false;
            int result;
            try
            {
                mODELDataAdapter.FillBymodel_id(mODELDataSet, (short)(*(int*)pRecord));
                if (mODELDataSet.MODEL.Count == 0)
                {
                    result = 3;
                }
                else
                {
                    mODELDataSet.MODEL[0].model_name = new string((sbyte*)pRecord + 4);
                    mODELDataSet.MODEL[0].kbase_version = (short)(*(int*)((sbyte*)pRecord + 35));
                    mODELDataSet.MODEL[0].last_attri_num = (short)(*(int*)((sbyte*)pRecord + 39));
                    mODELDataSet.MODEL[0].DOSFlag = (short)(*(int*)((sbyte*)pRecord + 43));
                    mODELDataSet.MODEL[0].att_len = (short)(*(byte*)((sbyte*)pRecord + 47));
                    mODELDataSet.MODEL[0].BaseModel = (short)(*(int*)((sbyte*)pRecord + 48));
                    mODELDataSet.MODEL[0].model_path = new string((sbyte*)pRecord + 52);
                    try
                    {
                        mODELDataAdapter.Update(mODELDataSet);
                        result = 0;
                    }
                    catch (Vallevan.DuplicateKeyException)
                    {
                        result = 1;
                    }
                }
            }
            finally
            {
                mODELDataSet.Dispose();
            }
            return result;
        }
        public unsafe static int ReadNextEqual(int key_id, void* pKey, std.MDL_FLSTR* pRecord)
        {
            return SqlLegacyWrapper.MODELHelper.ReadNextRecord(SqlLegacyWrapper.MODELHelper.GetCurrentCursor(key_id), pRecord);
        }
        /// <summary>
        /// Advances the cursor held for key_id into pRecord.
        /// </summary>
        public unsafe static int ReadNext(int key_id, std.MDL_FLSTR* pRecord)
        {
            return SqlLegacyWrapper.MODELHelper.ReadNextRecord(SqlLegacyWrapper.MODELHelper.GetCurrentCursor(key_id), pRecord);
        }
    }
}
