/*
 * Tracks nested batch operations per model through a shared, locked table of reference counts. The
 * knowledge base gets one start notification when the first batch on a model begins and one
 * completion when the last one ends, both carrying the same Guid. ScopedBatchOperation wraps the
 * pair in an IDisposable for a using block.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Events
{
  public class BatchOperationManager
  {
    /// <summary>
    /// Keyed by knowledge base location plus model id; every read and write happens under a lock on
    /// this dictionary.
    /// </summary>
    private static readonly Dictionary<BatchKey, BatchData> m_ConcurrentBatches = new Dictionary<BatchKey, BatchData>();

    public static IDisposable ScopedBatchOperation(KBModel model)
    {
      return new ScopedBatch(model);
    }

    private class ScopedBatch : IDisposable
    {
      readonly KBModel m_Model;
      public ScopedBatch(KBModel model)
      {
        m_Model = model;
        BatchOperationManager.BatchOperationStarted(model);
      }

      /// <summary>
      /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
      /// </summary>
      /// <filterpriority>2</filterpriority>
      public void Dispose()
      {
        BatchOperationManager.BatchOperationCompleted(m_Model);
      }
    }

    /// <summary>
    /// Two model instances with the same knowledge base location and model id share one entry.
    /// </summary>
    private sealed class BatchKey
    {
      private readonly string m_KBLocation;
      private readonly int m_ModelId;
      public BatchKey(KBModel model)
      {
        m_KBLocation = model.KB.Location;
        m_ModelId = model.Id;
      }

      public override int GetHashCode()
      {
        return m_KBLocation.GetHashCode() * 100 + m_ModelId;
      }

      public override bool Equals(object obj)
      {
        BatchKey other = obj as BatchKey;
        return other != null && other.m_ModelId == m_ModelId && other.m_KBLocation == m_KBLocation;
      }
    }

    private sealed class BatchData
    {
      public BatchData()
      {
        Count = 1;
        Guid = System.Guid.NewGuid();
      }

      public int Count { get; set; }
      public System.Guid Guid { get; private set; }
    }

    public static void BatchOperationStarted(KBModel model)
    {
      Boolean isFirst;
      BatchData batchData;
      BatchKey key = new BatchKey(model);
      lock (m_ConcurrentBatches)
      {
        // The first start creates an entry with count 1 and a new Guid; nested starts only
        // increment the count.
        isFirst = !m_ConcurrentBatches.TryGetValue(key, out batchData);
        if (isFirst)
        {
          batchData = new BatchData();
          m_ConcurrentBatches.Add(key, batchData);
        }
        else
        {
          batchData.Count++;
        }
      }

      // Notifications are sent outside the lock, so handlers never run while other threads wait on
      // the table.
      if (isFirst)
      {
        model.KB.NotifyBatchOperationStarted(model, batchData.Guid);
      }
    }

    public static void BatchOperationCompleted(KBModel model)
    {
      Boolean last;
      BatchData batchData;
      BatchKey key = new BatchKey(model);
      lock (m_ConcurrentBatches)
      {
        // Each completion must follow a matching start; with no entry, the indexer throws.
        batchData = m_ConcurrentBatches[key];
        // Example: two starts give count 2. The first completion drops it to 1 and sends nothing;
        // the second reaches 0, removes the entry and sends the completion.
        last = (--batchData.Count) == 0;
        if (last)
        {
          m_ConcurrentBatches.Remove(key);
        }
      }

      if (last)
      {
        model.KB.NotifyBatchOperationCompleted(model, batchData.Guid);
      }
    }
  }
}
