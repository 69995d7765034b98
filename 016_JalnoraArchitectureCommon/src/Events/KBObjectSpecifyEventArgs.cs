/*
 * Event data for an object identified by model and key, carrying success, warning and error counts
 * fixed at construction.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectSpecifyEventArgs: KBObjectEventArgs
  {
    private readonly int m_Success;
    private readonly int m_Warning;
    private readonly int m_Error;

    /// <summary>
    /// Only the key is given, so KBObject is resolved through the model the first time it is read.
    /// </summary>
    public KBObjectSpecifyEventArgs(KBModel model, EntityKey objKey, int success, int warning, int error)
      : base(model, objKey)
    {
      m_Success = success;
      m_Warning = warning;
      m_Error = error;
    }

    public int SuccessCount
    {
      get { return m_Success; }
    }

    public int WarningCount
    {
      get { return m_Warning; }
    }

    public int ErrorCount
    {
      get { return m_Error; }
    }
  }
}
