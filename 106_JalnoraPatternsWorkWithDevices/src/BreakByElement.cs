using System;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices
{
  /// <summary>
  /// Represents the "BreakBy" element of the pattern instance (described in the IFE file).
  /// </summary>
  public class BreakByElement : IWorkWithDevicesInstanceElement
  {
    public BreakByElement()
    {
      Initialize();
    }

    /// <summary>
    /// Resets to defaults and replaces the child collection with a new, empty one. Children held
    /// before are dropped, and only the new collection forwards ItemAdded.
    /// </summary>
    public void Initialize()
    {
      m_ElementName = "<Unknown>";

      m_DescriptionAttribute = null;
      m_IsDescriptionAttributeDefault = true;
      m_Attributes = new BaseCollection<BreakByAttributeElement>();
      // This subscription gives every added child this element as Parent, whether the child comes
      // from AddBreakByAttribute, LoadFrom or Clone.
      m_Attributes.ItemAdded += Attributes_ItemAdded;
    }

    #region Properties

    /// <summary>
    /// Gets the Work With Devices instance this element belongs to.
    /// </summary>
    public WorkWithDevicesInstance Instance
    {
      // Requires Parent to be set; a new or cloned element has none until assigned, and this
      // getter then throws.
      get { return ((IWorkWithDevicesInstanceElement)Parent).Instance; }
    }

    /// <summary>
    /// Gets the parent element.
    /// </summary>
    public GridDataElement Parent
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
    /// Gets the name of the element (i.e. "BreakBy").
    /// </summary>
    internal string ElementName
    {
      get { return m_ElementName; }
    }

    /// <summary>
    /// Gets or sets the DescriptionAttribute property.
    /// </summary>
    public AttributeReferenceOrVariable DescriptionAttribute
    {
      get { return m_DescriptionAttribute; }
      // Any assignment marks the value explicit, including assigning null.
      set { m_DescriptionAttribute = value; m_IsDescriptionAttributeDefault = false; }
    }

    /// <summary>
    /// Gets the list of BreakByAttribute elements that belong to this element.
    /// </summary>
    public IBaseCollection<BreakByAttributeElement> Attributes
    {
      get { return m_Attributes; }
    }

    /// <summary>
    /// Creates a new BreakByAttribute element.
    /// </summary>
    /// <returns>The newly created BreakByAttribute element, that is automatically included in the collection.</returns>
    public BreakByAttributeElement AddBreakByAttribute()
    {
      BreakByAttributeElement breakByAttributeElement = new BreakByAttributeElement();
      m_Attributes.Add(breakByAttributeElement);

      return breakByAttributeElement;
    }

    /// <summary>
    /// Creates a new BreakByAttribute element with the specified "Attribute" attribute value.
    /// </summary>
    /// <param name="attribute">The value of the "Attribute" attribute.</param>
    /// <returns>The newly created BreakByAttribute element, that is automatically included in the collection.</returns>
    public BreakByAttributeElement AddBreakByAttribute(AttributeReferenceOrVariable attribute)
    {
      BreakByAttributeElement breakByAttributeElement = new BreakByAttributeElement(attribute);
      m_Attributes.Add(breakByAttributeElement);

      return breakByAttributeElement;
    }

    /// <summary>
    /// Finds the first BreakByAttribute element whose "Attribute" attribute value matches the
    /// specified value.
    /// </summary>
    /// <param name="attribute">The value of the "Attribute" attribute to search for.</param>
    /// <returns>
    /// A BreakByAttribute element, or null if no element matches the specified attribute value.
    /// </returns>
    public BreakByAttributeElement FindBreakByAttribute(AttributeReferenceOrVariable attribute)
    {
      // Returns the first match in collection order; later elements with the same attribute are
      // never reached.
      return Attributes.Find(
        delegate(BreakByAttributeElement breakByAttributeElement)
        {
          return (breakByAttributeElement.Attribute == attribute);
        }
        );
    }

    #region Event Handling

    /// <summary>
    /// Event handler called when a child Attribute is added to the collection.
    /// </summary>
    private void Attributes_ItemAdded(object sender, CollectionItemEventArgs<BreakByAttributeElement> e)
    {
      // Make sure the added element has the correct parent
      e.Data.Parent = this;
    }

    #endregion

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

      if (element.Type != "BreakBy")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "BreakBy"));

      // Runs only after the type check, so a mismatched element leaves the current state
      // untouched. From here on, previous children are discarded.
      Initialize();

      m_ElementName = element.Name;

      m_DescriptionAttribute = element.Attributes.GetPropertyValue<AttributeReferenceOrVariable>("descriptionAttribute");
      m_IsDescriptionAttributeDefault = element.Attributes.IsPropertyDefault("descriptionAttribute");

      foreach (PatternInstanceElement childElement in element.Children)
      {
        // Children are named "attribute" here, in SaveTo and in GetElement; all three must agree.
        // Children with other names are skipped.
        switch (childElement.Name)
        {
          case "attribute":
            {
              BreakByAttributeElement breakByAttributeElement = new BreakByAttributeElement();
              breakByAttributeElement.LoadFrom(childElement);

              // this.Attributes is the child collection, not element.Attributes, the property bag
              // read above. Adding to it raises ItemAdded, which sets the child's Parent.
              this.Attributes.Add(breakByAttributeElement);
            }
            break;
        }
      }
    }

    /// <summary>
    /// Saves data from the object.
    /// </summary>
    /// <param name="element">The element to save the data into.</param>
    internal void SaveTo(PatternInstanceElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      if (element.Type != "BreakBy")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "BreakBy"));

      element.Initialize();
      // This flag brackets every write below. New attributes or children must be written before it
      // is reset at the end.
      element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

      // Written only when set explicitly and non-null; otherwise the stored element keeps its own
      // default.
      SaveAttribute(element, "descriptionAttribute", m_DescriptionAttribute, m_IsDescriptionAttributeDefault);

      if (m_Attributes != null)
      {
        foreach (BreakByAttributeElement breakByAttributeElement in Attributes)
        {
          // Children are written in collection order, which is the index order GetElement resolves
          // against.
          PatternInstanceElement childElement = element.Children.AddNewElement("attribute");
          breakByAttributeElement.SaveTo(childElement);
        }
      }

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

    public BreakByElement Clone()
    {
      BreakByElement clone = new BreakByElement();

      // Goes through the setter, so the clone marks DescriptionAttribute explicit even when the
      // source still holds the default.
      clone.DescriptionAttribute = this.DescriptionAttribute;

      foreach (BreakByAttributeElement breakByAttributeElement in Attributes)
        clone.Attributes.Add(breakByAttributeElement.Clone());

      return clone;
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

    private AttributeReferenceOrVariable m_DescriptionAttribute;
    private bool m_IsDescriptionAttributeDefault;
    private BaseCollection<BreakByAttributeElement> m_Attributes;
    private GridDataElement m_Parent;
    private string m_InternalPath;

    #endregion

    #region IWorkWithDevicesInstanceElement Members

    /// <summary>
    /// Gets the child objects that this element contains.
    /// </summary>
    internal object GetElement(System.Collections.Generic.List<string> path)
    {
      if (path.Count == 0)
        return this;

      string childReference;
      int childIndex;
      WorkWithDevicesInstance.ParseChildPath(path[0], out childReference, out childIndex);
      // Consumes the first segment of the caller's list before recursing.
      path.RemoveAt(0);

      switch (childReference)
      {
        case "attribute":
          // An index outside 0..Count-1 yields null instead of an exception; only an unknown child
          // name throws.
          if (this.Attributes != null && childIndex >= 0 && childIndex < this.Attributes.Count)
            return this.Attributes[childIndex].GetElement(path);
          else
            return null;
        default: throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childReference, GetType()));}
    }
    #endregion

    public override string ToString()
    {
      // Fixed label, independent of the element's contents.
      return "Break By";
    }
  }
}
