using System;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices
{
  /// <summary>
  /// Represents the "FilterAttributes" element of the pattern instance (described in the IFE file).
  /// </summary>
  public class FilterAttributesElement : IWorkWithDevicesInstanceElement
  {
    public FilterAttributesElement()
    {
      Initialize();
    }

    /// <summary>
    /// Resets every value to its default and replaces the child collection with a new, empty one.
    /// Children held before are dropped, and only the new collection forwards ItemAdded to set
    /// Parent.
    /// </summary>
    public void Initialize()
    {
      m_ElementName = "<Unknown>";

      m_DisplayName = "";
      m_IsDisplayNameDefault = true;
      m_FilterAttributes = new BaseCollection<FilterAttributeElement>();
      // This subscription gives every added child this element as Parent, whether the child comes
      // from AddFilterAttribute, LoadFrom or Clone.
      m_FilterAttributes.ItemAdded += FilterAttributes_ItemAdded;
    }

    #region Properties

    /// <summary>
    /// Gets the Work With Devices instance this element belongs to.
    /// </summary>
    public WorkWithDevicesInstance Instance
    {
      // Requires Parent to be set. A new or cloned element has a null Parent until it is added
      // somewhere, and then the cast yields null and the member access throws.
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
    /// Gets the name of the element (i.e. "FilterAttributes").
    /// </summary>
    internal string ElementName
    {
      get { return m_ElementName; }
    }

    /// <summary>
    /// Gets or sets the DisplayName property.
    /// </summary>
    /// <remarks>
    /// This is the name to display for the element.
    /// </remarks>
    public string DisplayName
    {
      get { return m_DisplayName; }
      // Any assignment marks the value as explicit so SaveTo writes it, even an assignment of the
      // empty string it started with.
      set { m_DisplayName = value; m_IsDisplayNameDefault = false; }
    }

    /// <summary>
    /// Gets the list of FilterAttribute elements that belong to this element.
    /// </summary>
    public IBaseCollection<FilterAttributeElement> FilterAttributes
    {
      get { return m_FilterAttributes; }
    }

    /// <summary>
    /// Creates a new FilterAttribute element.
    /// </summary>
    /// <returns>The newly created FilterAttribute element, that is automatically included in the collection.</returns>
    public FilterAttributeElement AddFilterAttribute()
    {
      FilterAttributeElement filterAttributeElement = new FilterAttributeElement();
      m_FilterAttributes.Add(filterAttributeElement);

      return filterAttributeElement;
    }

    /// <summary>
    /// Creates a new FilterAttribute element with the specified "Attribute" attribute value.
    /// </summary>
    /// <param name="attribute">The value of the "Attribute" attribute.</param>
    /// <returns>The newly created FilterAttribute element, that is automatically included in the collection.</returns>
    public FilterAttributeElement AddFilterAttribute(AttributeReferenceOrVariable attribute)
    {
      FilterAttributeElement filterAttributeElement = new FilterAttributeElement(attribute);
      m_FilterAttributes.Add(filterAttributeElement);

      return filterAttributeElement;
    }

    /// <summary>
    /// Finds the first FilterAttribute element whose "Attribute" attribute value matches the
    /// specified value.
    /// </summary>
    /// <param name="attribute">The value of the "Attribute" attribute to search for.</param>
    /// <returns>
    /// A FilterAttribute element, or null if no element matches the specified attribute value.
    /// </returns>
    public FilterAttributeElement FindFilterAttribute(AttributeReferenceOrVariable attribute)
    {
      // Returns the first match in collection order; later elements with the same attribute are
      // never reached.
      return FilterAttributes.Find(
        delegate(FilterAttributeElement filterAttributeElement)
        {
          return (filterAttributeElement.Attribute == attribute);
        }
        );
    }

    #region Event Handling

    /// <summary>
    /// Event handler called when a child FilterAttribute is added to the collection.
    /// </summary>
    private void FilterAttributes_ItemAdded(object sender, CollectionItemEventArgs<FilterAttributeElement> e)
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

      if (element.Type != "FilterAttributes")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "FilterAttributes"));

      // Runs only after the type check, so a mismatched element leaves the current state
      // untouched. From here on, previously held children are discarded.
      Initialize();

      m_ElementName = element.Name;

      m_DisplayName = element.Attributes.GetPropertyValue<string>("displayName");
      m_IsDisplayNameDefault = element.Attributes.IsPropertyDefault("displayName");

      foreach (PatternInstanceElement childElement in element.Children)
      {
        switch (childElement.Name)
        {
          // Children with any other name are skipped without error.
          case "filterAttribute":
            {
              FilterAttributeElement filterAttributeElement = new FilterAttributeElement();
              filterAttributeElement.LoadFrom(childElement);

              // Adding raises ItemAdded, which sets the child's Parent; the child's own LoadFrom
              // has already run while its Parent was still null.
              this.FilterAttributes.Add(filterAttributeElement);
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

      if (element.Type != "FilterAttributes")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "FilterAttributes"));

      element.Initialize();
      // This flag brackets every write below. New attributes or children must be written before it
      // is reset at the end.
      element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

      // Only explicit, non-null values are written, so an untouched DisplayName leaves the stored
      // element on its own default.
      SaveAttribute(element, "displayName", this.DisplayName, m_IsDisplayNameDefault);

      if (m_FilterAttributes != null)
      {
        foreach (FilterAttributeElement filterAttributeElement in FilterAttributes)
        {
          // Children are written in collection order, which is also the index order GetElement
          // resolves against.
          PatternInstanceElement childElement = element.Children.AddNewElement("filterAttribute");
          filterAttributeElement.SaveTo(childElement);
        }
      }

      // The path is read after saving, so it belongs to the element just written.
      InternalPath = element.InternalPath;
      element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
    }

    /// <summary>
    /// Skips values that are still default or are null, so an explicitly assigned null is not
    /// written either.
    /// </summary>
    void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
    {
      if (!isAttDefault && attValue != null)
      {
        element.Attributes.SilentSetPropertyValue(attName, attValue);
      }
    }
    #endregion Serialization

    #region Clone

    public FilterAttributesElement Clone()
    {
      FilterAttributesElement clone = new FilterAttributesElement();

      // Goes through the setter, so the clone marks DisplayName explicit even when the source
      // still holds the default.
      clone.DisplayName = this.DisplayName;

      foreach (FilterAttributeElement filterAttributeElement in FilterAttributes)
        clone.FilterAttributes.Add(filterAttributeElement.Clone());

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

    private string m_DisplayName;
    private bool m_IsDisplayNameDefault;
    private BaseCollection<FilterAttributeElement> m_FilterAttributes;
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
      // Consumes the first segment of the caller's list, so the list is one shorter when the
      // recursive call receives it.
      path.RemoveAt(0);

      switch (childReference)
      {
        case "filterAttribute":
          // An index outside 0..Count-1 yields null instead of an exception; only an unknown child
          // name throws.
          if (this.FilterAttributes != null && childIndex >= 0 && childIndex < this.FilterAttributes.Count)
            return this.FilterAttributes[childIndex].GetElement(path);
          else
            return null;
        default: throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childReference, GetType()));}
    }
    #endregion

    public override string ToString()
    {
      // Fixed label, independent of DisplayName.
      return "Advanced";
    }
  }
}
