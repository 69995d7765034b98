/*
 * Presents a panel comparison as a comparer view whose frame is built lazily by an injected
 * factory from the two panels' root pattern elements. Both the difference check and CompareParts
 * create the frame on first use. Release discards the frame, so the next use rebuilds it from the
 * current, possibly swapped, elements.
 */
using System;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Patterns.WorkWithDevices.Objects;
using Jalnora.Packages.Patterns.Objects;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Comparer
{
  internal class SDPanelPartComparer : ComparerView, IHasDifferencesProviderOverride
  {
    public SDPanelPartComparer(string viewName, IGxDocumentPart leftDoc, IGxDocumentPart rightDoc, Func<PatternInstanceElement, PatternInstanceElement, ComparerPartFrame> frameFactory)
      : base(viewName)
    {
      // Both document parts must hold SDPanel objects; any other object type makes the cast throw.
      SDPanel left = (SDPanel)leftDoc.Part.KBObject;
      SDPanel right = (SDPanel)rightDoc.Part.KBObject;

      m_LeftElement = left.PatternPart.PanelElement;
      m_RightElement = right.PatternPart.PanelElement;

      m_FrameFactory = frameFactory;
    }

    private readonly Func<PatternInstanceElement, PatternInstanceElement, ComparerPartFrame> m_FrameFactory;
    private ComparerPartFrame m_Frame;
    private PatternInstanceElement m_LeftElement;
    private PatternInstanceElement m_RightElement;

    public override void SwapSides()
    {
      if (m_Frame != null)
      {
        m_Frame.SwapSides();
      }
      // The stored elements are swapped as well, so a frame rebuilt after Release keeps the
      // swapped orientation.
      var temp = m_LeftElement;
      m_LeftElement = m_RightElement;
      m_RightElement = temp;
    }

    public override void OnColorChanged()
    {
    }

    public override void Release()
    {
      if (m_Frame != null)
      {
        m_Frame.Release();
        m_Frame = null;
      }
    }

    public override System.Windows.Forms.Control Control
    {
      // This is null until the first comparison and again after Release.
      get { return m_Frame; }
    }

    public override PartMode CompareParts()
    {
      CreateFrameIfNeeded().CreateEditor();
      return PartMode.Compared;
    }

    bool IHasDifferencesProviderOverride.HasDifferences()
    {
      return CreateFrameIfNeeded().HasDifferences();
    }

    private ComparerPartFrame CreateFrameIfNeeded()
    {
      return m_Frame ?? (m_Frame = m_FrameFactory(m_LeftElement, m_RightElement));
    }
  }
}
