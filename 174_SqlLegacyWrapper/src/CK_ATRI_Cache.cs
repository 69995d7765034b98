using System.Collections.Generic;
using System.Runtime.InteropServices;

// CK_ATRI_Cache's members that Module1 and the cache's own methods call and no file holds: the one cache of the
// process (its models, the last one used kept at hand), removing a key from a table and from its attributes' indexes,
// and handing a table's keys to the native key composition.
internal partial class CK_ATRI_Cache
{
   private static readonly CK_ATRI_Cache Instance = new CK_ATRI_Cache();

   public static CK_ATRI_Cache_Model GetModel(int modelId, bool autoCreate)
   {
      lock (Instance)
      {
         CK_ATRI_Cache_Model pModel = Instance.LastModel;
         if (pModel != null && pModel.Id == modelId)
            return pModel;
         if (!Instance.Models.TryGetValue(modelId, out pModel) && autoCreate)
         {
            pModel = new CK_ATRI_Cache_Model(modelId);
            Instance.Models.Add(modelId, pModel);
         }
         if (pModel != null)
            Instance.LastModel = pModel;
         return pModel;
      }
   }

   public static void RemoveAll()
   {
      lock (Instance)
      {
         Instance.Models.Clear();
         Instance.LastModel = null;
      }
   }

   public static void RemoveTableKey(CK_ATRI_Cache_Table pTable, int ckNum)
   {
      CK_ATRI_Cache_TableKey pTableKey;
      if (!pTable.Keys.TryGetValue(ckNum, out pTableKey))
         return;
      pTable.Keys.Remove(ckNum);
      foreach (int attriId in pTableKey.Attributes)
      {
         CK_ATRI_Cache_Attribute pAttri = pTable.Model.GetAttribute(attriId, false);
         if (pAttri != null)
            pAttri.RemoveTableKey(pTable.Id, ckNum);
      }
   }

   /// <summary>
   /// Each cached key of the table goes to the native key list in key number order.
   /// </summary>
   public static unsafe void AllKeys(int modelId, int tableId, ck_comp_s* cks)
   {
      CK_ATRI_Cache_Table pTable = GetTable(modelId, tableId, false);
      if (pTable == null)
         return;
      foreach (CK_ATRI_Cache_TableKey pTableKey in pTable.Keys.Values)
      {
         svector_s* pAttris = (svector_s*)Marshal.AllocHGlobal(4 * (pTableKey.Attributes.Count + 1));
         try
         {
            pTableKey.Fill(pAttris);
            Module1.push_ckcmp(cks, pTableKey.CkNum, pAttris);
         }
         finally
         {
            Marshal.FreeHGlobal((System.IntPtr)pAttris);
         }
      }
   }

   /// <summary>
   /// A key that is not cached gives an empty composition.
   /// </summary>
   public static unsafe void ObtainKeyComposition(int modelId, int tableId, int ckNum, svector_s* pAttris)
   {
      CK_ATRI_Cache_TableKey pTableKey = GetTableKey(modelId, tableId, ckNum, false);
      if (pTableKey != null)
         pTableKey.Fill(pAttris);
      else
         *(int*)pAttris = 0;
   }
}

/// <summary>
/// The lock and the connection data names of Module1's caches of KB objects (managed objects and native copies).
/// </summary>
internal static class Cache
{
   public static readonly object ThreadLock = new object();
   public static string CACHE_NAME_MANAGED = "gxio_managed_objects";
   public static string CACHE_NAME_NATIVE = "gxio_native_objects";
}
