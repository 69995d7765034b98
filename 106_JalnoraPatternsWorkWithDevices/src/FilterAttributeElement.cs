/*
 * Holds one filter attribute of a Work With Devices pattern instance: an attribute reference plus
 * description, filter type, expression, default values and an all-value flag, each paired with a
 * flag telling whether it still holds its default. LoadFrom fills values and flags from a
 * PatternInstanceElement of type "FilterAttribute", and SaveTo writes back only the values whose
 * flag is cleared and which are not null. The owning FilterAttributesElement sets Parent when this
 * element is added to its collection, and Instance is reached through that parent. The element has
 * no children, so a path lookup ends here.
 */
using System;
using System.Globalization;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices
{
  /// <summary>
  /// Represents the "FilterAttribute" element of the pattern instance (described in the IFE file).
  /// </summary>
  public class FilterAttributeElement : IWorkWithDevicesInstanceElement
  {
    public FilterAttributeElement()
    {
      Initialize();
    }

    /// <summary>
    /// Initialize runs first and the Attribute setter after it, so an element built this way saves
    /// its attribute even when the value passed is the same as the default.
    /// </summary>
    public FilterAttributeElement(AttributeReferenceOrVariable attribute)
    {
      Initialize();
      Attribute = attribute;
    }

    /// <summary>
    /// Restores every value to its default and marks each one as default, so nothing is written by
    /// SaveTo until a setter or LoadFrom clears a flag; LoadFrom calls this before reading so no
    /// stale value survives a reload.
    /// </summary>
    public void Initialize()
    {
      m_ElementName = "<Unknown>";

      m_Attribute = null;
      m_IsAttributeDefault = true;
      m_Description = "";
      m_IsDescriptionDefault = true;
      // The starting filter type matches TypeValue.Standard.
      m_Type = "Standard";
      m_IsTypeDefault = true;
      m_Expression = "";
      m_IsExpressionDefault = true;
      m_Default = "";
      m_IsDefaultDefault = true;
      m_DefaultBeginRange = "";
      m_IsDefaultBeginRangeDefault = true;
      m_DefaultEndRange = "";
      m_IsDefaultEndRangeDefault = true;
      m_AllValue = false;
      m_IsAllValueDefault = true;
    }

    #region Properties

    /// <summary>
    /// Gets the Work With Devices instance this element belongs to.
    /// </summary>
    public WorkWithDevicesInstance Instance
    {
      // Needs Parent to be set, which happens when the element is added to a
      // FilterAttributesElement's collection; the instance comes from the parent chain, not from
      // this element.
      get { return ((IWorkWithDevicesInstanceElement)Parent).Instance; }
    }

    /// <summary>
    /// Gets the parent element.
    /// </summary>
    public FilterAttributesElement Parent
    {
      get { return m_Parent; }
      internal set { m_Parent = value; }
    }

    #region IWorkWithDevicesInstanceElement Members

    IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
    {
      get { return Parent; }
    }

    #endregion

    /// <summary>
    /// Gets the name of the element (i.e. "FilterAttribute").
    /// </summary>
    internal string ElementName
    {
      get { return m_ElementName; }
    }

    /// <summary>
    /// Gets or sets the Attribute property.
    /// </summary>
    public AttributeReferenceOrVariable Attribute
    {
      get { return m_Attribute; }
      // Each setter also clears its default flag, so even assigning the default value back makes
      // SaveTo write it.
      set { m_Attribute = value; m_IsAttributeDefault = false; }
    }

    /// <summary>
    /// Gets or sets the Description property.
    /// </summary>
    public string Description
    {
      get { return m_Description; }
      set { m_Description = value; m_IsDescriptionDefault = false; }
    }

    /// <summary>
    /// Gets or sets the Type property.
    /// </summary>
    public string Type
    {
      get { return m_Type; }
      set { m_Type = value; m_IsTypeDefault = false; }
    }

    /// <summary>
    /// Gets or sets the Expression property.
    /// </summary>
    public string Expression
    {
      get { return m_Expression; }
      set { m_Expression = value; m_IsExpressionDefault = false; }
    }

    /// <summary>
    /// Gets or sets the Default property.
    /// </summary>
    public string Default
    {
      get { return m_Default; }
      set { m_Default = value; m_IsDefaultDefault = false; }
    }

    /// <summary>
    /// Gets or sets the DefaultBeginRange property.
    /// </summary>
    public string DefaultBeginRange
    {
      get { return m_DefaultBeginRange; }
      set { m_DefaultBeginRange = value; m_IsDefaultBeginRangeDefault = false; }
    }

    /// <summary>
    /// Gets or sets the DefaultEndRange property.
    /// </summary>
    public string DefaultEndRange
    {
      get { return m_DefaultEndRange; }
      set { m_DefaultEndRange = value; m_IsDefaultEndRangeDefault = false; }
    }

    /// <summary>
    /// Gets or sets the AllValue property.
    /// </summary>
    public bool AllValue
    {
      get { return m_AllValue; }
      set { m_AllValue = value; m_IsAllValueDefault = false; }
    }

    /// <summary>
    /// Gets the element's path within the parent IDM.
    /// </summary>
    /// <remarks>
    /// Will be automatically set when the element is loaded or saved.
    /// </remarks>
    public string InternalPath
    {
      get { return m_InternalPath; }
      internal set { m_InternalPath = value; }
    }

    #endregion

    #region Serialization

    /// <summary>
    /// Loads data into the object.
    /// </summary>
    /// <param name="element">The element to obtain the data from.</param>
    internal void LoadFrom(PatternInstanceElement element)
    {
      InternalPath = element.InternalPath;

      if (element == null)
        throw new ArgumentNullException("element");

      if (element.Type != "FilterAttribute")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "FilterAttribute"));

      // Resets all fields before reading, so a property absent from the source keeps the value and
      // flag the attribute store reports rather than one from an earlier load.
      Initialize();

      m_ElementName = element.Name;

      // Each value is read together with its IsPropertyDefault flag so a round trip through SaveTo
      // writes back only the properties the source had set explicitly.
      m_Attribute = element.Attributes.GetPropertyValue<AttributeReferenceOrVariable>("attribute");
      m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
      m_Description = element.Attributes.GetPropertyValue<string>("description");
      m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
      m_Type = element.Attributes.GetPropertyValue<string>("type");
      m_IsTypeDefault = element.Attributes.IsPropertyDefault("type");
      m_Expression = element.Attributes.GetPropertyValue<string>("expression");
      m_IsExpressionDefault = element.Attributes.IsPropertyDefault("expression");
      m_Default = element.Attributes.GetPropertyValue<string>("default");
      m_IsDefaultDefault = element.Attributes.IsPropertyDefault("default");
      m_DefaultBeginRange = element.Attributes.GetPropertyValue<string>("defaultBeginRange");
      m_IsDefaultBeginRangeDefault = element.Attributes.IsPropertyDefault("defaultBeginRange");
      m_DefaultEndRange = element.Attributes.GetPropertyValue<string>("defaultEndRange");
      m_IsDefaultEndRangeDefault = element.Attributes.IsPropertyDefault("defaultEndRange");
      m_AllValue = element.Attributes.GetPropertyValue<bool>("allValue");
      m_IsAllValueDefault = element.Attributes.IsPropertyDefault("allValue");
    }

    /// <summary>
    /// Saves data from the object.
    /// </summary>
    /// <param name="element">The element to save the data into.</param>
    internal void SaveTo(PatternInstanceElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      if (element.Type != "FilterAttribute")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "FilterAttribute"));

      // Clears the target before writing, so properties left at default here are absent from the
      // saved element rather than kept from an earlier save.
      element.Initialize();
      // The serializing marker is set silently before the writes and reset after them, bracketing
      // every attribute written by this method.
      element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

      SaveAttribute(element, "attribute", m_Attribute, m_IsAttributeDefault);
      SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
      SaveAttribute(element, "type", m_Type, m_IsTypeDefault);
      SaveAttribute(element, "expression", m_Expression, m_IsExpressionDefault);
      SaveAttribute(element, "default", m_Default, m_IsDefaultDefault);
      SaveAttribute(element, "defaultBeginRange", m_DefaultBeginRange, m_IsDefaultBeginRangeDefault);
      SaveAttribute(element, "defaultEndRange", m_DefaultEndRange, m_IsDefaultEndRangeDefault);
      // The bool is boxed to a non-null object, so allValue is written whenever its flag is
      // cleared, whether true or false.
      SaveAttribute(element, "allValue", m_AllValue, m_IsAllValueDefault);

      // The path is taken from the target after saving, keeping InternalPath in step with where
      // the data now lives.
      InternalPath = element.InternalPath;
      element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
    }

    void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
    {
      // Both tests must pass: an explicitly set empty string is non-null and is written, while an
      // explicitly set null attribute reference is skipped.
      if (!isAttDefault && attValue != null)
      {
        element.Attributes.SilentSetPropertyValue(attName, attValue);
      }
    }
    #endregion Serialization

    #region Clone

    public FilterAttributeElement Clone()
    {
      // Assigning through the setters clears every default flag on the copy, so the copy's SaveTo
      // writes all non-null values even where the source kept defaults; Parent, ElementName and
      // InternalPath are not copied, and Parent is set only once the copy is added to a
      // collection.
      return new FilterAttributeElement
        {
          Attribute = Attribute, 
          Description = Description, 
          Type = Type, 
          Expression = Expression, 
          Default = Default, 
          DefaultBeginRange = DefaultBeginRange, 
          DefaultEndRange = DefaultEndRange, 
          AllValue = AllValue
          };
    }

    #region IWorkWithDevicesInstanceElement Members

    IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
    {
      return Clone();
    }

    #endregion
    #endregion

    #region Private Fields

    protected string m_ElementName;

    private AttributeReferenceOrVariable m_Attribute;
    private bool m_IsAttributeDefault;
    private string m_Description;
    private bool m_IsDescriptionDefault;
    private string m_Type;
    private bool m_IsTypeDefault;
    private string m_Expression;
    private bool m_IsExpressionDefault;
    private string m_Default;
    private bool m_IsDefaultDefault;
    private string m_DefaultBeginRange;
    private bool m_IsDefaultBeginRangeDefault;
    private string m_DefaultEndRange;
    private bool m_IsDefaultEndRangeDefault;
    private bool m_AllValue;
    private bool m_IsAllValueDefault;
    private FilterAttributesElement m_Parent;
    private string m_InternalPath;

    #endregion

    #region IWorkWithDevicesInstanceElement Members

    /// <summary>
    /// Gets the child objects that this element contains.
    /// </summary>
    internal object GetElement(System.Collections.Generic.List<string> path)
    {
      // An empty path means the lookup has reached this element.
      if (path.Count == 0)
        return this;

      string childReference = path[0];

      switch (childReference)
      {
        // No children exist, so any remaining path segment, such as "attribute", throws; the
        // segment is read but not removed from the list.
        default: throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childReference, GetType()));}
    }
    #endregion

    public override string ToString()
    {
      // A null Attribute formats to an empty string, so the element then displays as blank.
      return string.Format(CultureInfo.CurrentCulture, "{0}", Attribute);
    }

    #region Enums

    /// <summary>Possible values of the &lt;filterAttribute&gt;'s "Type" attribute.</summary>
    public static class TypeValue
    {
      /// <summary>
      /// Type holds these strings rather than an enum; SaveTo writes whatever string Type holds
      /// without checking it against these two.
      /// </summary>
      public const string Standard = "Standard";
      public const string Range = "Range";
    }
    #endregion

  }
}
