/*
 * Builds side-by-side comparer frames for one pattern element's variables, conditions, rules,
 * events, properties and layout. Each public method takes a left and a right element, either of
 * which may be null, builds a part for each side through a per-kind factory, and hands the pair to
 * the UI comparer service. WrapFrame gives each frame a difference check that calls back into the
 * frame itself, and HasDifferences runs that check on the UI thread.
 */
using Jalnora.Packages.Comparer.UI;
using System;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Properties;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Comparer
{
  public class ComparerHelper
  {
    public static ComparerPartFrame GetVariablesFrame(PatternInstanceElement leftElement, PatternInstanceElement rightElement)
    {
      return GetPartFrame(leftElement, rightElement, GetVariablesPart);
    }

    /// <summary>
    /// A null element yields a new variables part on the given instance, so the missing side
    /// compares as a panel with no variables of its own.
    /// </summary>
    private static CaldaTro.Common.Parts.VariablesPart GetVariablesPart(PatternInstanceElement element, KBObject instance)
    {
      if (element == null)
      {
        return new CaldaTro.Common.Parts.VariablesPart(instance);
      }
      return Helpers.WorkWithDevicesSources.GetVariablesPartForPanel(element);
    }

    public static ComparerPartFrame GetConditionsFrame(PatternInstanceElement leftElement, PatternInstanceElement rightElement)
    {
      return GetPartFrame(leftElement, rightElement, GetConditionsPart);
    }

    private static CaldaTro.Common.Parts.ConditionsPart GetConditionsPart(PatternInstanceElement element, KBObject instance)
    {
      return GetSourcePart(new CaldaTro.Common.Parts.ConditionsPart(instance), element, "conditions");
    }

    public static ComparerPartFrame GetRulesFrame(PatternInstanceElement leftElement, PatternInstanceElement rightElement)
    {
      return GetPartFrame(leftElement, rightElement, GetRulesPart);
    }

    private static CaldaTro.Common.Parts.RulesPart GetRulesPart(PatternInstanceElement element, KBObject instance)
    {
      return GetSourcePart(new CaldaTro.Common.Parts.RulesPart(instance), element, "rules");
    }

    public static ComparerPartFrame GetEventsFrame(PatternInstanceElement leftElement, PatternInstanceElement rightElement)
    {
      return GetPartFrame(leftElement, rightElement, GetEventsPart);
    }

    private static CaldaTro.Common.Parts.EventsPart GetEventsPart(PatternInstanceElement element, KBObject instance)
    {
      return GetSourcePart(new CaldaTro.Common.Parts.EventsPart(instance), element, "events");
    }

    /// <summary>
    /// The freshly built part is returned unchanged unless the element exists and the named
    /// attribute was explicitly set. A null element or a default attribute keeps the source the
    /// part was constructed with.
    /// </summary>
    private static TSourcePart GetSourcePart<TSourcePart>(TSourcePart part, PatternInstanceElement element, string property) where TSourcePart : ISource
    {
      if (element != null && !element.Attributes.IsPropertyDefault(property))
      {
        part.Source = element.Attributes.GetPropertyValue<string>(property);
      }
      return part;
    }

    public static ComparerPartFrame GetPropertiesFrame(PatternInstanceElement leftElement, PatternInstanceElement rightElement)
    {
      // A missing element compares as an empty property set, so every property on the other side
      // shows up. The predicate reports a difference whenever the two values are not equal.
      PropertiesObject left = leftElement == null ? new PropertiesObject() : leftElement.Attributes;
      PropertiesObject right = rightElement == null ? new PropertiesObject() : rightElement.Attributes;
      return UIServices.Comparer.GetPropertiesPartFrame(left, right, (l, r) => !BLServices.Comparer.AreEqualInProperties(l, r)) as ComparerPartFrame;
    }

    public static ComparerPartFrame GetLayoutFrame(PatternInstanceElement leftElement, PatternInstanceElement rightElement)
    {
      var leftPart = leftElement == null ? null : leftElement.Parent.Instance.PatternPart;
      var rightPart = rightElement == null ? null : rightElement.Parent.Instance.PatternPart;
      var helper = new Packages.WorkWithDevices.Comparer.CompareDiffHelper(leftPart, leftElement, rightPart, rightElement);

      StructDiffView layoutDiffView = new StructDiffView(leftPart, rightPart, helper, string.Empty);

      return WrapFrame(hasDiffs => new ComparerPartFrame("Layout", CaldaTro.Common.Resources.Images.LayoutPart, layoutDiffView, hasDiffs));
    }

    /// <summary>
    /// At least one element must be non-null. A missing side borrows the other side's parent
    /// instance, so its part is still built on a real object.
    /// </summary>
    private static ComparerPartFrame GetPartFrame(PatternInstanceElement leftElement, PatternInstanceElement rightElement, Func<PatternInstanceElement, KBObject, KBObjectPart> getPart)
    {
      var leftPattern = (leftElement ?? rightElement).Parent.Instance;
      var rightPattern = (rightElement ?? leftElement).Parent.Instance;
      var leftPart = getPart(leftElement, leftPattern);
      var rightPart = getPart(rightElement, rightPattern);
      return WrapFrame(hasDiffs => (ComparerPartFrame)UIServices.Comparer.GetPartFrame(leftPart, rightPart, (l, r) => hasDiffs()));
    }

    private static ComparerPartFrame WrapFrame(Func<Func<bool>, ComparerPartFrame> getFrame)
    {
      // The one-slot array lets the callback capture the frame before it exists. The callback
      // reads frame[0] only when invoked, so getFrame must not call it during construction, or it
      // would see null.
      ComparerPartFrame[] frame = new ComparerPartFrame[1];
      frame[0] = getFrame(() => HasDifferences(frame[0]));
      return frame[0];
    }

    public static bool HasDifferences(IComparerPartFrame frame)
    {
      // Calls from other threads are marshalled to the UI environment and return its result. On
      // that thread, a comparison ending in PartMode.Compared counts as having differences.
      if (UIServices.Environment.InvokeRequired)
      {
        return UIServices.Environment.Invoke(() => HasDifferences(frame));
      }
      return frame.CompareParts() == PartMode.Compared;
    }
  }
}
