using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Language.Parser
{
  /// <summary>
  ///   Wrapper class that contains the flags passed to the parser.
  /// </summary>
  public sealed class ParserFlags
  {
    /// <summary>
    /// Normalization is on by default; callers must clear it explicitly to keep source text as
    /// written.
    /// </summary>
    private Boolean m_Normalization = true;
    private bool m_LookingForDefinition;
    private Dictionary<string, object> m_Context;

    /// <summary>
    ///   Gets or sets a value indicating whether the source code should be normalized.
    /// </summary>
    /// <value>
    ///   <c>true</c> if the source code should be normalized.
    /// </value>
    public Boolean Normalized

    {
      get
      {
        return m_Normalization;
      }
      set
      {
        m_Normalization = value;
      }
    }

    public bool LookForDefinition
    {
      get { return m_LookingForDefinition; }
      set { m_LookingForDefinition = value; }
    }

    public Dictionary<string, object> Context
    {
      get
      {
        // Created on first read, so Context is never null even when no context was ever set.
        if (m_Context == null)
        {
          m_Context = new Dictionary<string, object>();
        }
        return m_Context;
      }
    }
  }
}
