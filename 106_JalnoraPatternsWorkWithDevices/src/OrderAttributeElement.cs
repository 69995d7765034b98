using System;
using System.Globalization;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices
{
  /// <summary>
  /// Represents the "OrderAttribute" element of the pattern instance (described in the IFE file).
  /// </summary>
  public class OrderAttributeElement : IWorkWithDevicesInstanceElement
  {
    public OrderAttributeElement()
    {
      Initialize();
    }

    /// <summary>
    /// Assigns through the setter, so Attribute counts as explicit and is saved.
    /// </summary>
    public OrderAttributeElement(AttributeReferenceOrVariable attribute)
    {
      Initialize();
      Attribute = attribute;
    }

    /// <summary>
    /// Every value starts marked as default, and Ascending starts true.
    /// </summary>
    public void Initialize()
    {
      m_ElementName = "<Unknown>";

      m_Attribute = null;
      m_IsAttributeDefault = true;
      m_Description = "";
      m_IsDescriptionDefault = true;
      m_Ascending = true;
      m_IsAscendingDefault = true;
    }

    #region Properties

    /// <summary>
    /// Gets the Work With Devices instance this element belongs to.
    /// </summary>
    public WorkWithDevicesInstance Instance
    {
      // Requires Parent to be set; an element not yet added to an OrderElement has none, and this
      // getter then throws.
      get { return ((IWorkWithDevicesInstanceElement)Parent).Instance; }
    }

    /// <summary>
    /// Gets the parent element.
    /// </summary>
    public OrderElement Parent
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
    /// Gets the name of the element (i.e. "OrderAttribute").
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
    /// Gets or sets the Ascending property.
    /// </summary>
    public bool Ascending
    {
      get { return m_Ascending; }
      // Setting Ascending to true still marks it explicit, so SaveTo writes it even though true is
      // also the initial value.
      set { m_Ascending = value; m_IsAscendingDefault = false; }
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

      if (element.Type != "OrderAttribute")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "OrderAttribute"));

      // Runs only after the type check, so a mismatched element leaves the current values
      // untouched.
      Initialize();

      m_ElementName = element.Name;

      // Each value is read with its default flag, so values left at default in the stored element
      // stay unwritten on the next save.
      m_Attribute = element.Attributes.GetPropertyValue<AttributeReferenceOrVariable>("attribute");
      m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
      m_Description = element.Attributes.GetPropertyValue<string>("description");
      m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
      m_Ascending = element.Attributes.GetPropertyValue<bool>("ascending");
      m_IsAscendingDefault = element.Attributes.IsPropertyDefault("ascending");
    }

    /// <summary>
    /// Saves data from the object.
    /// </summary>
    /// <param name="element">The element to save the data into.</param>
    internal void SaveTo(PatternInstanceElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      if (element.Type != "OrderAttribute")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "OrderAttribute"));

      element.Initialize();
      element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

      SaveAttribute(element, "attribute", m_Attribute, m_IsAttributeDefault);
      SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
      // A boxed bool is never null, so ascending is written whenever it was set explicitly,
      // whether true or false.
      SaveAttribute(element, "ascending", m_Ascending, m_IsAscendingDefault);

      InternalPath = element.InternalPath;
      element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
    }

    void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
    {
      if (!isAttDefault && attValue != null)
      {
        element.Attributes.SilentSetPropertyValue(attName, attValue);
      }
    }
    #endregion Serialization

    #region Clone

    public OrderAttributeElement Clone()
    {
      // The initializer assigns through the setters, so every value of the clone is marked
      // explicit and SaveTo writes all three. Parent, ElementName and InternalPath are not copied.
      return new OrderAttributeElement
        {
          Attribute = Attribute, 
          Description = Description, 
          Ascending = Ascending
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
    private bool m_Ascending;
    private bool m_IsAscendingDefault;
    private OrderElement m_Parent;
    private string m_InternalPath;

    #endregion

    #region IWorkWithDevicesInstanceElement Members

    /// <summary>
    /// Gets the child objects that this element contains.
    /// </summary>
    internal object GetElement(System.Collections.Generic.List<string> path)
    {
      // This element has no children: an empty path returns it, and any non-empty path throws.
      if (path.Count == 0)
        return this;

      string childReference = path[0];

      switch (childReference)
      {
        default: throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childReference, GetType()));}
    }
    #endregion

    public override string ToString()
    {
      // A null Attribute formats as an empty string.
      return string.Format(CultureInfo.CurrentCulture, "{0}", Attribute);
    }
  }
}
