/*
 * Builds parser settings for a part of the current model object and runs the parser on it, keeping
 * a shared tokenizer and a BC flag in static fields. GetParserInfo picks a parser type and an
 * environment. ParseSource hands ParserHelper's info and a tokenizer to its other overload. Both
 * log failures through Trace.TraceError, which this file's TRACE symbol keeps compiled in.
 */
#define TRACE

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Language.ComponentModel;
using CaldaTro.Common;
using Jalnora.Specifier.Helper;
using Jalnora.Specifier.Helper.Helpers;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Jalnora.Interop.Specifier
{
  internal partial class ParserWrapper
  {
    private static CommandByLineTokenizer m_Tokenizer = null;
    /// <summary>
    /// When true, GetParserInfo picks the BC environment before checking any generator.
    /// </summary>
    public static bool m_bBC = false;

    /// <summary>
    /// Disposes the current tokenizer, if there is one, and clears the field, so Tokenizer returns
    /// null until it is set again.
    /// </summary>
    public static void Initialize()
    {
      if (m_Tokenizer != null)
        ((IDisposable)m_Tokenizer)?.Dispose();

      m_Tokenizer = null;
    }

    public static CommandByLineTokenizer Tokenizer
    {
      get { return m_Tokenizer; }
      set { m_Tokenizer = value; }
    }

    public static ParserInfo GetParserInfo(Guid partGuid)
    {
      ParserInfo parserInfo = null;

      KBObject		kbObject      = null;
      KBObjectPart	kbObjectPart  = null;
      Exception		exception     = null;
      ISource		kbObjectPart2 = null;

      try
      {
        kbObject = Global.CurrentModel.Objects.Get(Global.CurrentObjectKey);
        if (kbObject == null)
          return ParserHelper.GetParserInfo(kbObject, partGuid);

        kbObject.Parts.TryGetValue(partGuid, out kbObjectPart);
        if (kbObjectPart == null)
          return ParserHelper.GetParserInfo(kbObject, partGuid);
        
        kbObjectPart2 = (kbObjectPart as ISource);
        // Info is built only when the part's Type equals partGuid and the part is an ISource;
        // otherwise null is returned.
        if (kbObjectPart.Type == partGuid && kbObjectPart2 != null)
        {
          if (kbObject.Key.Type == ObjClass.Dashboard)
            parserInfo = new ParserInfo(kbObject, ParserType.QedDashboard, partGuid);
          else
            parserInfo = new ParserInfo(kbObject, partGuid);

          // The checks run in order: BC wins over Web, Web wins over Terminal, and Desktop is used
          // when neither generator flag is nonzero.
          if (m_bBC)
            parserInfo.Environment = ParserEnvironments.BC;
          else if (Module1.GetIsWebGenerator() != 0)
            parserInfo.Environment = ParserEnvironments.Web;
          else if (Module1.GetIsTextGenerator() != 0)
            parserInfo.Environment = ParserEnvironments.Terminal;
          else
            parserInfo.Environment = ParserEnvironments.Desktop;
        }
      }
      catch (Exception ex)
      {
        // Whatever parserInfo holds at this point is returned, which is null if the throw came
        // before it was constructed.
        exception = ex;
        Trace.TraceError(exception.Message);
      }
      return parserInfo;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool ParseSource(Guid partGuid, IParserTokenizer tokenizer)
    {
      bool flag = false;
      Exception ex = null;
      KBObject kbObject = null;
      try
      {
        // Info comes from ParserHelper.GetParserInfo, not from GetParserInfo above; any exception
        // is logged and yields false.
        kbObject = KBObject.Get(Global.CurrentModel, Global.CurrentObjectKey);
        flag = ParseSource(ParserHelper.GetParserInfo(kbObject, partGuid), tokenizer);
      }
      catch (Exception ex2)
      {
        ex = ex2;
        Trace.TraceError(ex.Message);
      }
      return flag;
    }
  }
}
