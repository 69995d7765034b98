/*
 * Object event data that handlers use to cancel the operation and give a message.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Events;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectCancelEventArgs : KBObjectEventArgs, ICancelEventArgs
  {
    private bool m_Cancel;
    /// <summary>
    /// Starts empty rather than null; the last handler to write it wins.
    /// </summary>
    private string m_CancelMessage = string.Empty;

    public KBObjectCancelEventArgs(KBObject obj)
      : base(obj)
    {
      m_Cancel = false;
    }

    public KBObjectCancelEventArgs(KBModel model, EntityKey objKey)
      : base(model, objKey)
    {
      m_Cancel = false;
    }

    public bool Cancel
    {
      get { return m_Cancel; }
      // Cancel is sticky: once true, later false writes are ignored. For example, if one handler
      // sets true and the next sets false, Cancel stays true.
      set { m_Cancel = m_Cancel ? true : value; }
    }

    public string CancelMessage
    {
      get { return m_CancelMessage; }
      set { m_CancelMessage = value; }
    }
  }
}
