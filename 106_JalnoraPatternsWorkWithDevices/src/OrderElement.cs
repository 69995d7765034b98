/*
 * Holds one order of a grid: a name, grouping and indexing options and a list of order attributes,
 * read from and written to an Order element of the pattern instance. Each scalar option has a
 * companion flag that records whether it still holds its default. Setters clear the flag, LoadFrom
 * copies it from the element, and SaveTo writes only options that are non-default and non-null.
 * OrdersElement sets the owning grid as Parent, and each attribute added gets this order as
 * Parent; the Instance property walks up through these links.
 */
using System;
using System.Globalization;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices
{
  /// <summary>
  /// Represents the "Order" element of the pattern instance: a named order of a grid, with its
  /// OrderAttribute children ("attribute").
  /// </summary>
  public class OrderElement : IWorkWithDevicesInstanceElement
  {
    public OrderElement()
    {
      Initialize();
    }

    public OrderElement(string name)
    {
      Initialize();
      Name = name;
    }

    public void Initialize()
    {
      // The placeholder stays until LoadFrom copies the element's name; orders built in code,
      // clones included, keep it.
      m_ElementName = "<Unknown>";

      m_Name = "";
      m_IsNameDefault = true;
      m_GroupBy = false;
      m_IsGroupByDefault = true;
      m_GroupByUpTo = null;
      m_IsGroupByUpToDefault = true;
      m_DescriptionAttribute = null;
      m_IsDescriptionAttributeDefault = true;
      m_EnableAlphaIndexer = false;
      m_IsEnableAlphaIndexerDefault = true;
      // A new collection each time, so calling Initialize again drops any attributes added before;
      // the handler is hooked to the new collection.
      m_Attributes = new BaseCollection<OrderAttributeElement>();
      m_Attributes.ItemAdded += Attributes_ItemAdded;
    }

    #region Properties

    public WorkWithDevicesInstance Instance
    {
      // Walks up through the owning grid, so Parent must be set before this is read (OrdersElement
      // sets it on add).
      get { return ((IWorkWithDevicesInstanceElement)Parent).Instance; }
    }

    public GridDataElement Parent
    {
      get { return m_Parent; }
      internal set { m_Parent = value; }
    }

    IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
    {
      get { return Parent; }
    }

    internal string ElementName
    {
      get { return m_ElementName; }
    }

    public string Name
    {
      get { return m_Name; }
      // Assigning marks the value as chosen even if it equals the default, so SaveTo will write
      // it.
      set { m_Name = value; m_IsNameDefault = false; }
    }

    public bool GroupBy
    {
      get { return m_GroupBy; }
      set { m_GroupBy = value; m_IsGroupByDefault = false; }
    }

    public AttributeVariableReference GroupByUpTo
    {
      get { return m_GroupByUpTo; }
      set { m_GroupByUpTo = value; m_IsGroupByUpToDefault = false; }
    }

    public AttributeVariableReference DescriptionAttribute
    {
      get { return m_DescriptionAttribute; }
      set { m_DescriptionAttribute = value; m_IsDescriptionAttributeDefault = false; }
    }

    public bool EnableAlphaIndexer
    {
      get { return m_EnableAlphaIndexer; }
      set { m_EnableAlphaIndexer = value; m_IsEnableAlphaIndexerDefault = false; }
    }

    public IBaseCollection<OrderAttributeElement> Attributes
    {
      get { return m_Attributes; }
    }

    /// <summary>
    /// Creates a new OrderAttribute element, included in the collection.
    /// </summary>
    public OrderAttributeElement AddOrderAttribute()
    {
      OrderAttributeElement orderAttributeElement = new OrderAttributeElement();
      m_Attributes.Add(orderAttributeElement);
      return orderAttributeElement;
    }

    private void Attributes_ItemAdded(object sender, CollectionItemEventArgs<OrderAttributeElement> e)
    {
      // AddOrderAttribute, LoadFrom and Clone all add through the collection, so each attribute
      // ends up pointing at the order holding it.
      e.Data.Parent = this;
    }

    public string InternalPath
    {
      get { return m_InternalPath; }
      internal set { m_InternalPath = value; }
    }

    #endregion

    #region Serialization

    internal void LoadFrom(PatternInstanceElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      // Taken before the type check, so a rejected element still leaves its path here.
      InternalPath = element.InternalPath;

      if (element.Type != "Order")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Order"));

      // Resets all options and attributes first, so loading into a used order doesn't merge with
      // its old state.
      Initialize();

      m_ElementName = element.Name;

      // Each value is read together with its default state, so an option the element left at
      // default is saved again as default.
      m_Name = element.Attributes.GetPropertyValue<string>("name");
      m_IsNameDefault = element.Attributes.IsPropertyDefault("name");
      m_GroupBy = element.Attributes.GetPropertyValue<bool>("GroupBy");
      m_IsGroupByDefault = element.Attributes.IsPropertyDefault("GroupBy");
      m_GroupByUpTo = element.Attributes.GetPropertyValue<AttributeVariableReference>("groupByUpTo");
      m_IsGroupByUpToDefault = element.Attributes.IsPropertyDefault("groupByUpTo");
      m_DescriptionAttribute = element.Attributes.GetPropertyValue<AttributeVariableReference>("descriptionAttribute");
      m_IsDescriptionAttributeDefault = element.Attributes.IsPropertyDefault("descriptionAttribute");
      m_EnableAlphaIndexer = element.Attributes.GetPropertyValue<bool>("EnableAlphaIndexer");
      m_IsEnableAlphaIndexerDefault = element.Attributes.IsPropertyDefault("EnableAlphaIndexer");

      foreach (PatternInstanceElement childElement in element.Children)
      {
        // Children with any other name are skipped.
        if (childElement.Name == "attribute")
        {
          OrderAttributeElement orderAttributeElement = new OrderAttributeElement();
          orderAttributeElement.LoadFrom(childElement);
          this.Attributes.Add(orderAttributeElement);
        }
      }
    }

    internal void SaveTo(PatternInstanceElement element)
    {
      if (element == null)
        throw new ArgumentNullException("element");

      if (element.Type != "Order")
        throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Order"));

      element.Initialize();
      element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

      // Example: GroupBy set to false by code is written as false, while a GroupBy never set, or
      // an unset GroupByUpTo, is not written at all.
      SaveAttribute(element, "name", m_Name, m_IsNameDefault);
      SaveAttribute(element, "GroupBy", m_GroupBy, m_IsGroupByDefault);
      SaveAttribute(element, "groupByUpTo", m_GroupByUpTo, m_IsGroupByUpToDefault);
      SaveAttribute(element, "descriptionAttribute", m_DescriptionAttribute, m_IsDescriptionAttributeDefault);
      SaveAttribute(element, "EnableAlphaIndexer", m_EnableAlphaIndexer, m_IsEnableAlphaIndexerDefault);

      // One attribute child per order attribute, in collection order, so their sequence survives a
      // save and a load.
      foreach (OrderAttributeElement orderAttributeElement in Attributes)
      {
        PatternInstanceElement childElement = element.Children.AddNewElement("attribute");
        orderAttributeElement.SaveTo(childElement);
      }

      InternalPath = element.InternalPath;
      element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
    }

    void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
    {
      // A null value is never written, even when marked as non-default.
      if (!isAttDefault && attValue != null)
      {
        element.Attributes.SilentSetPropertyValue(attName, attValue);
      }
    }

    #endregion Serialization

    #region Clone

    public OrderElement Clone()
    {
      // Copies through the property setters, so every option of the clone is marked non-default;
      // for example, a clone of an order whose GroupBy was default writes GroupBy false on save.
      // Parent and InternalPath are not copied.
      OrderElement clone = new OrderElement
        {
          Name = Name,
          GroupBy = GroupBy,
          GroupByUpTo = GroupByUpTo,
          DescriptionAttribute = DescriptionAttribute,
          EnableAlphaIndexer = EnableAlphaIndexer
        };

      foreach (OrderAttributeElement orderAttributeElement in Attributes)
        clone.Attributes.Add(orderAttributeElement.Clone());

      return clone;
    }

    IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
    {
      return Clone();
    }

    #endregion

    #region Private Fields

    protected string m_ElementName;

    private string m_Name;
    private bool m_IsNameDefault;
    private bool m_GroupBy;
    private bool m_IsGroupByDefault;
    private AttributeVariableReference m_GroupByUpTo;
    private bool m_IsGroupByUpToDefault;
    private AttributeVariableReference m_DescriptionAttribute;
    private bool m_IsDescriptionAttributeDefault;
    private bool m_EnableAlphaIndexer;
    private bool m_IsEnableAlphaIndexerDefault;
    private BaseCollection<OrderAttributeElement> m_Attributes;
    private GridDataElement m_Parent;
    private string m_InternalPath;

    #endregion

    /// <summary>
    /// An empty path gives this order; "attribute" with an index gives that order attribute.
    /// </summary>
    internal object GetElement(System.Collections.Generic.List<string> path)
    {
      // The list is consumed: each level removes its own entry before passing the rest down, so
      // the caller's list comes back shortened.
      if (path.Count == 0)
        return this;

      string childReference;
      int childIndex;
      WorkWithDevicesInstance.ParseChildPath(path[0], out childReference, out childIndex);
      path.RemoveAt(0);

      switch (childReference)
      {
        case "attribute":
          // An index outside the attributes gives null rather than an exception, while an unknown
          // child name throws.
          if (childIndex >= 0 && childIndex < this.Attributes.Count)
            return this.Attributes[childIndex].GetElement(path);
          return null;
        default: throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childReference, GetType()));
      }
    }

    public override string ToString()
    {
      // Shows the name alone; a null name formats as an empty string.
      return string.Format(CultureInfo.CurrentCulture, "{0}", Name);
    }
  }
}
