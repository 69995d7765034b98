using System;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Events
{
  /// <summary>
  /// Holds the knowledge base weakly so event args do not keep it alive.
  /// </summary>
  public class KBEventArgs : EventArgs
  {
    private readonly Jalnora.Common.WeakReference<KnowledgeBase> m_KB;

    /// <summary>
    /// KnowledgeBase and KB return the same target.
    /// </summary>
    public KnowledgeBase KnowledgeBase
    {
      get { return m_KB.Target; }
    }

    public KnowledgeBase KB
    {
      get { return m_KB.Target; }
    }
    /// <summary>
    /// Property used to know if the event should be raised/handled during the indexation process
    /// </summary>
    public bool AvoidIndexing { get; set; }

    public KBEventArgs(KnowledgeBase kb)
    {
      AvoidIndexing = false;
      m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
    }
  }
}
