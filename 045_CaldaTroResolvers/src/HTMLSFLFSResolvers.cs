/*
 * Defines the HTMLSFLFS resolvers for background colour, visibility, collapsing and paging
 * properties. Each resolver decides a default, whether its property applies, whether it is shown,
 * or which values are allowed. Every decision is a comparison against a property bag, with a
 * result of 0 treated as a match. TypedCompare reads a property of the control, while
 * TypedCompareFromContext and CompareFromContext read a context value. Most rules hinge on the
 * context UserMode being Design or Runtime, and several hinge on the BackColorStyle value.
 * GetDependencies returns either a static name array or null, and the null cases are the resolvers
 * whose checks touch no control property.
 */
namespace CaldaTro.Resolvers
{
  using System.Collections.Generic;
  using System.Linq;

  using Jalnora.Common.Properties;
  using CaldaTro.Common;
  using System.Drawing;

  using CaldaTro.Common.Resolvers;

  #region BackColorStyle

  /// <summary>
  /// This resolver combines the default, validity, applicability and value-list roles. Its value
  /// list is the static table below, filtered through IsValid.
  /// </summary>
  internal sealed class HTMLSFLFSBackColorStyleResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IValidResolver, IApplyResolver, IValuesResolver, IResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      // The default is stored as the int of the enum, which matches how the value table and the
      // comparisons express each option.
      value = (int)BackColorStyleOptions.None;
      return true;
    }

    /// <summary>
    /// Each entry pairs the int form of an option with the display name that GetValueFromName and
    /// GetNameFromValue look up through the base class helpers.
    /// </summary>
    private static ValuesItem[] m_values = new ValuesItem[] 
    {
      new ValuesItem((int)BackColorStyleOptions.None, "None"),
      new ValuesItem((int)BackColorStyleOptions.Uniform, "Uniform"),
      new ValuesItem((int)BackColorStyleOptions.AlternatingByHeaderRecord, "Header"),
      new ValuesItem((int)BackColorStyleOptions.AlternatingByReport, "Report")
    };

    private static string[] m_dependencies = new string[] { "AttID", "IsAbstractLayoutControl" };

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
      // Only the value that compares equal to AlternatingByHeaderRecord is rejected; any other
      // value, whether None, Uniform or AlternatingByReport, is accepted.
      int propertyValue = TypedCompare(propertyBag, value, (int)BackColorStyleOptions.AlternatingByHeaderRecord);
      if (propertyValue == 0)
      {
        return false;
      }
      return true;
    }

    public bool IsApplicable(IPropertyBag propertyBag)
    {
      // In Design mode the property applies to any control. Otherwise it applies only when
      // IsAbstractLayoutControl is false, so an abstract layout control at Runtime drops it.
      if (((this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0) ||
           (this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)))
      {
        return true;
      }
      return false;
    }

    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
    {
      // Where is lazy, so IsValid runs while the caller enumerates. Under the rule above, the list
      // yields None, Uniform and Report, and never Header.
      return m_values.Where(v => this.IsValid(propertyBag, v.Value));
    }

    public object GetValueFromName(string name)
    {
      return this.GetValue(m_values, name);
    }

    public string GetNameFromValue(object value)
    {
      return this.GetName(m_values, value);
    }

    public bool GetNonExclusiveValuesSupported()
    {
      return false;
    }
    public string[] GetDependencies()
    {
      return m_dependencies;
    }
  }

  #endregion BackColorStyle

  #region BackColorOdd

  /// <summary>
  /// Applies only in Design mode; under any other UserMode the property is not applicable.
  /// </summary>
  internal sealed class HTMLSFLFSBackColorOddResolver : HTMLSFLFSResourceResolverBase, IApplyResolver, IResolver
  {
    public bool IsApplicable(IPropertyBag propertyBag)
    {
      if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0)
      {
        return true;
      }
      return false;
    }

    public string[] GetDependencies()
    {
      // Returns null because the only input is the context UserMode, not a property of the
      // control.
      return null;
    }
  }

  #endregion BackColorOdd

  #region BackColorEven

  /// <summary>
  /// Follows the same Design-only rule as the odd-row colour.
  /// </summary>
  internal sealed class HTMLSFLFSBackColorEvenResolver : HTMLSFLFSResourceResolverBase, IApplyResolver, IResolver
  {
    public bool IsApplicable(IPropertyBag propertyBag)
    {
      if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0)
      {
        return true;
      }
      return false;
    }

    public string[] GetDependencies()
    {
      return null;
    }
  }

  #endregion BackColorEven

  #region AllBackColor

  internal sealed class HTMLSFLFSAllBackColorResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      // Defaults to the system colour named Window, parsed as an invariant string so the result
      // does not vary with the current culture.
      value = new ColorConverter().ConvertFromInvariantString("Window");
      return true;
    }

    public bool IsVisible(IPropertyBag propertyBag)
    {
      // Hidden only at Runtime with a style other than Uniform. For example, Runtime with None
      // hides it, Design with None still shows it, and Runtime with Uniform shows it.
      if ((this.TypedCompare(propertyBag, "BackColorStyle", (int)BackColorStyleOptions.Uniform) != 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Runtime) == 0))
      {
        return false;
      }
      return true;
    }
    
    public bool IsApplicable(IPropertyBag propertyBag)
    {
      if (((this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0) ||
           (this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)))
      {
        return true;
      }
      return false;
    }

    private static string[] m_dependencies = new string[] { "BackColorStyle", "IsAbstractLayoutControl" };

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
  }

  #endregion AllBackColor

  #region LinesBackColor

  internal sealed class HTMLSFLFSLinesBackColorResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      value = new ColorConverter().ConvertFromInvariantString("Window");
      return true;
    }

    public bool IsApplicable(IPropertyBag propertyBag)
    {
      // Applies only at Runtime, and not when the FormType context value compares equal to "Text".
      if ((this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Runtime) == 0) &&
          (this.CompareFromContext(propertyBag, "FormType", "Text") != 0))
      {
        return true;
      }
      return false;
    }

    public string[] GetDependencies()
    {
      return null;
    }
  }

  #endregion LinesBackColor

  #region LinesBackColor2

  internal sealed class HTMLSFLFSLinesBackColor2Resolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      value = new ColorConverter().ConvertFromInvariantString("Window");
      return true;
    }

    public bool IsVisible(IPropertyBag propertyBag)
    {
      // The test uses ordering rather than equality: the property is hidden whenever TypedCompare
      // ranks the current style below AlternatingByReport. Which styles show it therefore follows
      // the numeric order of BackColorStyleOptions.
      if (this.TypedCompare(propertyBag, "BackColorStyle", (int)BackColorStyleOptions.AlternatingByReport) < 0)
      {
        return false;
      }
      return true;
    }

    public bool IsApplicable(IPropertyBag propertyBag)
    {
      // Unlike AllBackColor and BackColorStyle, this property applies only at Runtime, so in
      // Design mode it is not applicable whatever IsVisible says.
      if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Runtime) == 0)
      {
        return true;
      }
      return false;
    }
    
    private static string[] m_dependencies = new string[] { "BackColorStyle" };

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
  }

  #endregion LinesBackColor2

  #region visible

  internal sealed class HTMLSFLFSvisibleResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      value = true;
      return true;
    }

    public bool IsApplicable(IPropertyBag propertyBag)
    {
      // In Design mode the property always applies. At Runtime it applies only when idIsSDControl
      // is true, which is why idIsSDControl is the listed dependency.
      if ((this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0) ||
          ((this.TypedCompare(propertyBag, "idIsSDControl", true) == 0) &&
           (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Runtime) == 0)))
      {
        return true;
      }
      return false;
    }
    private static string[] m_dependencies = new string[] { "idIsSDControl" };

    public string[] GetDependencies()
    {
      return m_dependencies;
    }

  }

  #endregion visible  

  #region AllowCollapsing

  internal sealed class HTMLSFLFSAllowCollapsingResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      // Defaults to false and has no visibility or applicability rule of its own; the Collapsed
      // resolver reads this value.
      value = false;
      return true;
    }

    public string[] GetDependencies()
    {
      return null;
    }
  }

  #endregion AllowCollapsing

  #region Collapsed

  internal sealed class HTMLSFLFSCollapsedResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      value = false;
      return true;
    }

    public bool IsVisible(IPropertyBag propertyBag)
    {
      // Hidden at Runtime while AllowCollapsing is false. In Design mode, Collapsed stays visible
      // whatever AllowCollapsing holds.
      if ((this.TypedCompare(propertyBag, "AllowCollapsing", false) == 0) &&
              (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Runtime) == 0))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// Lists AllowCollapsing, the one control property that IsVisible reads.
    /// </summary>
    private static string[] m_dependencies = new string[] { "AllowCollapsing" };

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
  }

  #endregion Collapsed

  #region IdRecordCount

  internal sealed class HTMLSFLFSIdRecordCountResolver : HTMLSFLFSResourceResolverBase, IApplyResolver, IResolver
  {
    public bool IsApplicable(IPropertyBag propertyBag)
    {
      // IdRecordCount, IdPageCount and IdCurrentPage share this Design-only applicability rule.
      if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0)
      {
        return true;
      }
      return false;
    }

    public string[] GetDependencies()
    {
      return null;
    }
  }

  #endregion IdRecordCount

  #region IdPageCount

  internal sealed class HTMLSFLFSIdPageCountResolver : HTMLSFLFSResourceResolverBase, IApplyResolver, IResolver
  {
    public bool IsApplicable(IPropertyBag propertyBag)
    {
      if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0)
      {
        return true;
      }
      return false;
    }

    public string[] GetDependencies()
    {
      return null;
    }
  }

  #endregion IdPageCount

  #region IdCurrentPage

  internal sealed class HTMLSFLFSIdCurrentPageResolver : HTMLSFLFSResourceResolverBase, IApplyResolver, IResolver
  {
    public bool IsApplicable(IPropertyBag propertyBag)
    {
      if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserModeOptions.Design) == 0)
      {
        return true;
      }
      return false;
    }

    public string[] GetDependencies()
    {
      return null;
    }
  }

  #endregion IdCurrentPage

}
