using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;

using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors;


namespace Jalnora.Patterns.Category
{
/// <summary>
/// Naming templates for the generated category attributes. Each value has a flag that tells whether
/// it is still the default. Only values whose flag is cleared are written on save.
/// </summary>
public class SettingsAttributesNameElement : ICategorySettingsElement
{



#region Constructors - Initialization - Properties

		protected string m_ElementName;
		private string m_CategoryId;
		private bool m_IsCategoryIdDefault;
		private string m_CategoryName;
		private bool m_IsCategoryNameDefault;
		private string m_CategoryParentId;
		private bool m_IsCategoryParentIdDefault;
		private string m_CategoryParentName;
		private bool m_IsCategoryParentNameDefault;

		public SettingsAttributesNameElement()
		{
		this.Initialize();
		}

/// <summary>
/// Restores every template and marks each one as default, so nothing from this element is written
/// on save until a value is set.
/// </summary>
public void Initialize()
{
m_ElementName = "<Unknown>";
m_CategoryId = "<Object>CatId";
m_IsCategoryIdDefault = true;
m_CategoryName = "<Object>CatName";
m_IsCategoryNameDefault = true;
m_CategoryParentId = "<Object>CatParentId";
m_IsCategoryParentIdDefault = true;
m_CategoryParentName = "<Object>CatParentName";
m_IsCategoryParentNameDefault = true;
}

/// <summary>
/// Resolves through the parent. Until Parent is assigned, reading this throws a
/// NullReferenceException.
/// </summary>
public CategorySettings Settings
{
get { return ((ICategorySettingsElement)this.Parent).Settings; }
}

private CategorySettings m_Parent;
public CategorySettings Parent
{
get { return m_Parent; }
internal set { m_Parent = value; }
}


ICategorySettingsElement ICategorySettingsElement.Parent
{
get { return this.Parent; }
}

internal string ElementName
{
get { return m_ElementName; }
}

public string CategoryId
{
      get { return m_CategoryId; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_CategoryId = value;
// Any assignment, even of the default text, marks the value as explicit, so SaveTo will write it.
m_IsCategoryIdDefault = false;
      }
}

public string CategoryName
{
      get { return m_CategoryName; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_CategoryName = value;
m_IsCategoryNameDefault = false;
      }
}

public string CategoryParentId
{
      get { return m_CategoryParentId; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_CategoryParentId = value;
m_IsCategoryParentIdDefault = false;
      }
}

public string CategoryParentName
{
      get { return m_CategoryParentName; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_CategoryParentName = value;
m_IsCategoryParentNameDefault = false;
      }
}

		private string m_InternalPath;
		public string InternalPath
		{
get { return m_InternalPath; }
internal set { m_InternalPath = value; }
		}

/// <summary>
/// Values come from the element's attributes together with their default state. An attribute left
/// at its default keeps its default flag, so a later save does not write it.
/// </summary>
internal void LoadFrom(PatternInstanceElement element)
{
	this.InternalPath = element.InternalPath;
	if (element == null) throw new ArgumentNullException("element");
	if (element.Type != "AttributesName")
	{
		throw new PatternInstanceException(
			string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "AttributesName"));
	}

	// Resetting first means the element name and all values are replaced, with no mix of old and
	// new state.
	this.Initialize();

	this.m_ElementName = element.Name;
	this.m_CategoryId = element.Attributes.GetPropertyValue<string>("categoryId");
	this.m_IsCategoryIdDefault = element.Attributes.IsPropertyDefault("categoryId");
	this.m_CategoryName = element.Attributes.GetPropertyValue<string>("categoryName");
	this.m_IsCategoryNameDefault = element.Attributes.IsPropertyDefault("categoryName");
	this.m_CategoryParentId = element.Attributes.GetPropertyValue<string>("categoryParentId");
	this.m_IsCategoryParentIdDefault = element.Attributes.IsPropertyDefault("categoryParentId");
	this.m_CategoryParentName = element.Attributes.GetPropertyValue<string>("categoryParentName");
	this.m_IsCategoryParentNameDefault = element.Attributes.IsPropertyDefault("categoryParentName");
}

internal void SaveTo(PatternInstanceElement element)
{
	if (element == null) throw new ArgumentNullException("element");
	if (element.Type != "AttributesName")
	{
		throw new PatternInstanceException(
			string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "AttributesName"));
	}

	// The element is cleared, so attributes at their default are absent from the saved tree rather
	// than holding old values.
	element.Initialize();

	// Marks the element as being serialized while the attributes are written. The mark is cleared
	// again after the last write.
	element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
	SaveAttribute(element, "categoryId",  m_CategoryId, this.m_IsCategoryIdDefault);
	SaveAttribute(element, "categoryName",  m_CategoryName, this.m_IsCategoryNameDefault);
	SaveAttribute(element, "categoryParentId",  m_CategoryParentId, this.m_IsCategoryParentIdDefault);
	SaveAttribute(element, "categoryParentName",  m_CategoryParentName, this.m_IsCategoryParentNameDefault);
	
	this.InternalPath = element.InternalPath;
	element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
}
/// <summary>
/// Writes nothing for a value still at its default or for a null value. In both cases the tree
/// keeps the attribute's own default.
/// </summary>
private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
{
	if (isAttDefault == false && attValue != null)
	{
		element.Attributes.SilentSetPropertyValue(attName, attValue);
	}
}


#endregion

#region ICategorySettingsElement interface

		/// <summary>
		/// Copies through the property setters, so every value in the clone is flagged as
		/// non-default. The clone has no Parent until one is assigned to it.
		/// </summary>
		public SettingsAttributesNameElement Clone()
		{
return new SettingsAttributesNameElement { CategoryId = this.CategoryId, CategoryName = this.CategoryName, CategoryParentId = this.CategoryParentId, CategoryParentName = this.CategoryParentName };
		}

		ICategorySettingsElement ICategorySettingsElement.Clone()
		{
return this.Clone();
		}

#endregion

#region Internals

/// <summary>
/// This element has no children, so any path segment left over after reaching it raises an
/// exception.
/// </summary>
internal object GetElement(System.Collections.Generic.List<string> path)
{

	if (path.Count == 0)
	{
		return this;
	}



	string childPath = path[0];
	throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childPath, this.GetType()));
}

#endregion

#region Helper methods

	public override string ToString()
	{
		return "Attributes Names";
	}
#endregion

}


/// <summary>
/// Naming templates for the generated transactions. It follows the same rules as the attribute
/// names: a value is saved only when its default flag is cleared.
/// </summary>
public class SettingsTransactionsNameElement : ICategorySettingsElement
{



#region Constructors - Initialization - Properties

		protected string m_ElementName;
		private string m_Category;
		private bool m_IsCategoryDefault;
		private string m_CategoryItem;
		private bool m_IsCategoryItemDefault;

		public SettingsTransactionsNameElement()
		{
		this.Initialize();
		}

/// <summary>
/// Restores both templates and flags them as default.
/// </summary>
public void Initialize()
{
m_ElementName = "<Unknown>";
m_Category = "Category<Object>";
m_IsCategoryDefault = true;
m_CategoryItem = "Category<Object>Relation";
m_IsCategoryItemDefault = true;
}

public CategorySettings Settings
{
get { return ((ICategorySettingsElement)this.Parent).Settings; }
}

private CategorySettings m_Parent;
public CategorySettings Parent
{
get { return m_Parent; }
internal set { m_Parent = value; }
}


ICategorySettingsElement ICategorySettingsElement.Parent
{
get { return this.Parent; }
}

internal string ElementName
{
get { return m_ElementName; }
}

public string Category
{
      get { return m_Category; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_Category = value;
m_IsCategoryDefault = false;
      }
}

public string CategoryItem
{
      get { return m_CategoryItem; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_CategoryItem = value;
m_IsCategoryItemDefault = false;
      }
}

		private string m_InternalPath;
		public string InternalPath
		{
get { return m_InternalPath; }
internal set { m_InternalPath = value; }
		}

/// <summary>
/// Reads the two templates and their default state from the element's attributes. The element type
/// must be "TransactionsName".
/// </summary>
internal void LoadFrom(PatternInstanceElement element)
{
	this.InternalPath = element.InternalPath;
	if (element == null) throw new ArgumentNullException("element");
	if (element.Type != "TransactionsName")
	{
		throw new PatternInstanceException(
			string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "TransactionsName"));
	}

	this.Initialize();

	this.m_ElementName = element.Name;
	this.m_Category = element.Attributes.GetPropertyValue<string>("category");
	this.m_IsCategoryDefault = element.Attributes.IsPropertyDefault("category");
	this.m_CategoryItem = element.Attributes.GetPropertyValue<string>("categoryItem");
	this.m_IsCategoryItemDefault = element.Attributes.IsPropertyDefault("categoryItem");
}

internal void SaveTo(PatternInstanceElement element)
{
	if (element == null) throw new ArgumentNullException("element");
	if (element.Type != "TransactionsName")
	{
		throw new PatternInstanceException(
			string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "TransactionsName"));
	}

	// Clears the element, so templates still at their default are absent from the saved tree.
	element.Initialize();

	// Set before the writes below and cleared after them.
	element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
	SaveAttribute(element, "category",  m_Category, this.m_IsCategoryDefault);
	SaveAttribute(element, "categoryItem",  m_CategoryItem, this.m_IsCategoryItemDefault);

	this.InternalPath = element.InternalPath;
	element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
}
private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
{
	if (isAttDefault == false && attValue != null)
	{
		element.Attributes.SilentSetPropertyValue(attName, attValue);
	}
}


#endregion

#region ICategorySettingsElement interface

		/// <summary>
		/// The setters flag both values as non-default in the copy, and Parent is left unset.
		/// </summary>
		public SettingsTransactionsNameElement Clone()
		{
return new SettingsTransactionsNameElement { Category = this.Category, CategoryItem = this.CategoryItem };
		}

		ICategorySettingsElement ICategorySettingsElement.Clone()
		{
return this.Clone();
		}

#endregion

#region Internals

/// <summary>
/// A leaf element: only an empty remaining path resolves, and any further segment raises an
/// exception.
/// </summary>
internal object GetElement(System.Collections.Generic.List<string> path)
{

	if (path.Count == 0)
	{
		return this;
	}



	string childPath = path[0];
	throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childPath, this.GetType()));
}

#endregion

#region Helper methods

	public override string ToString()
	{
		return "Transactions Names";
	}
#endregion

}


/// <summary>
/// User-interface label texts. A label is saved only when its default flag is cleared, and the
/// attribute names used in the tree match the property names exactly.
/// </summary>
public class SettingsLabelsElement : ICategorySettingsElement
{



#region Constructors - Initialization - Properties

		protected string m_ElementName;
		private string m_AssignItemsToCategory;
		private bool m_IsAssignItemsToCategoryDefault;
		private string m_AssignedItemsToCategory;
		private bool m_IsAssignedItemsToCategoryDefault;
		private string m_AssignItemsTo;
		private bool m_IsAssignItemsToDefault;
		private string m_AssignedItemsTo;
		private bool m_IsAssignedItemsToDefault;
		private string m_InsertNewCategory;
		private bool m_IsInsertNewCategoryDefault;
		private string m_ViewTrn;
		private bool m_IsViewTrnDefault;
		private string m_AssignedItems;
		private bool m_IsAssignedItemsDefault;
		private string m_Items;
		private bool m_IsItemsDefault;

		public SettingsLabelsElement()
		{
		this.Initialize();
		}

/// <summary>
/// Restores all eight labels and flags each one as default.
/// </summary>
public void Initialize()
{
m_ElementName = "<Unknown>";
m_AssignItemsToCategory = "Assign items to category";
m_IsAssignItemsToCategoryDefault = true;
m_AssignedItemsToCategory = "Assigned items to category";
m_IsAssignedItemsToCategoryDefault = true;
m_AssignItemsTo = "Assign items to";
m_IsAssignItemsToDefault = true;
m_AssignedItemsTo = "Assigned items to";
m_IsAssignedItemsToDefault = true;
m_InsertNewCategory = "Insert new category";
m_IsInsertNewCategoryDefault = true;
m_ViewTrn = "View";
m_IsViewTrnDefault = true;
m_AssignedItems = "Assigned Items";
m_IsAssignedItemsDefault = true;
m_Items = "Items";
m_IsItemsDefault = true;
}

public CategorySettings Settings
{
get { return ((ICategorySettingsElement)this.Parent).Settings; }
}

private CategorySettings m_Parent;
public CategorySettings Parent
{
get { return m_Parent; }
internal set { m_Parent = value; }
}


ICategorySettingsElement ICategorySettingsElement.Parent
{
get { return this.Parent; }
}

internal string ElementName
{
get { return m_ElementName; }
}

public string AssignItemsToCategory
{
      get { return m_AssignItemsToCategory; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_AssignItemsToCategory = value;
m_IsAssignItemsToCategoryDefault = false;
      }
}

public string AssignedItemsToCategory
{
      get { return m_AssignedItemsToCategory; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_AssignedItemsToCategory = value;
m_IsAssignedItemsToCategoryDefault = false;
      }
}

public string AssignItemsTo
{
      get { return m_AssignItemsTo; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_AssignItemsTo = value;
m_IsAssignItemsToDefault = false;
      }
}

public string AssignedItemsTo
{
      get { return m_AssignedItemsTo; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_AssignedItemsTo = value;
m_IsAssignedItemsToDefault = false;
      }
}

public string InsertNewCategory
{
      get { return m_InsertNewCategory; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_InsertNewCategory = value;
m_IsInsertNewCategoryDefault = false;
      }
}

public string ViewTrn
{
      get { return m_ViewTrn; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_ViewTrn = value;
m_IsViewTrnDefault = false;
      }
}

public string AssignedItems
{
      get { return m_AssignedItems; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_AssignedItems = value;
m_IsAssignedItemsDefault = false;
      }
}

public string Items
{
      get { return m_Items; }
      set
      {
		// Not necessary to check for same value. This settings is serialized one by one
		// so it is fairly common that the value is the same for any command using a settign.
		m_Items = value;
m_IsItemsDefault = false;
      }
}

		private string m_InternalPath;
		public string InternalPath
		{
get { return m_InternalPath; }
internal set { m_InternalPath = value; }
		}

/// <summary>
/// Reads each label and its default state from the element's attributes. The element type must be
/// "Labels".
/// </summary>
internal void LoadFrom(PatternInstanceElement element)
{
	this.InternalPath = element.InternalPath;
	if (element == null) throw new ArgumentNullException("element");
	if (element.Type != "Labels")
	{
		throw new PatternInstanceException(
			string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "Labels"));
	}

	this.Initialize();

	this.m_ElementName = element.Name;
	this.m_AssignItemsToCategory = element.Attributes.GetPropertyValue<string>("AssignItemsToCategory");
	this.m_IsAssignItemsToCategoryDefault = element.Attributes.IsPropertyDefault("AssignItemsToCategory");
	this.m_AssignedItemsToCategory = element.Attributes.GetPropertyValue<string>("AssignedItemsToCategory");
	this.m_IsAssignedItemsToCategoryDefault = element.Attributes.IsPropertyDefault("AssignedItemsToCategory");
	this.m_AssignItemsTo = element.Attributes.GetPropertyValue<string>("AssignItemsTo");
	this.m_IsAssignItemsToDefault = element.Attributes.IsPropertyDefault("AssignItemsTo");
	this.m_AssignedItemsTo = element.Attributes.GetPropertyValue<string>("AssignedItemsTo");
	this.m_IsAssignedItemsToDefault = element.Attributes.IsPropertyDefault("AssignedItemsTo");
	this.m_InsertNewCategory = element.Attributes.GetPropertyValue<string>("InsertNewCategory");
	this.m_IsInsertNewCategoryDefault = element.Attributes.IsPropertyDefault("InsertNewCategory");
	this.m_ViewTrn = element.Attributes.GetPropertyValue<string>("ViewTrn");
	this.m_IsViewTrnDefault = element.Attributes.IsPropertyDefault("ViewTrn");
	this.m_AssignedItems = element.Attributes.GetPropertyValue<string>("AssignedItems");
	this.m_IsAssignedItemsDefault = element.Attributes.IsPropertyDefault("AssignedItems");
	this.m_Items = element.Attributes.GetPropertyValue<string>("Items");
	this.m_IsItemsDefault = element.Attributes.IsPropertyDefault("Items");
}

internal void SaveTo(PatternInstanceElement element)
{
	if (element == null) throw new ArgumentNullException("element");
	if (element.Type != "Labels")
	{
		throw new PatternInstanceException(
			string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "Labels"));
	}

	// Clears the element, so labels still at their default are not written.
	element.Initialize();

	// Set before the label writes and cleared after them.
	element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
	SaveAttribute(element, "AssignItemsToCategory",  m_AssignItemsToCategory, this.m_IsAssignItemsToCategoryDefault);
	SaveAttribute(element, "AssignedItemsToCategory",  m_AssignedItemsToCategory, this.m_IsAssignedItemsToCategoryDefault);
	SaveAttribute(element, "AssignItemsTo",  m_AssignItemsTo, this.m_IsAssignItemsToDefault);
	SaveAttribute(element, "AssignedItemsTo",  m_AssignedItemsTo, this.m_IsAssignedItemsToDefault);
	SaveAttribute(element, "InsertNewCategory",  m_InsertNewCategory, this.m_IsInsertNewCategoryDefault);
	SaveAttribute(element, "ViewTrn",  m_ViewTrn, this.m_IsViewTrnDefault);
	SaveAttribute(element, "AssignedItems",  m_AssignedItems, this.m_IsAssignedItemsDefault);
	SaveAttribute(element, "Items",  m_Items, this.m_IsItemsDefault);

	this.InternalPath = element.InternalPath;
	element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
}
private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
{
	if (isAttDefault == false && attValue != null)
	{
		element.Attributes.SilentSetPropertyValue(attName, attValue);
	}
}


#endregion

#region ICategorySettingsElement interface

		/// <summary>
		/// Each label goes through its setter, so the copy has all eight labels flagged as
		/// non-default and no Parent.
		/// </summary>
		public SettingsLabelsElement Clone()
		{
return new SettingsLabelsElement { AssignItemsToCategory = this.AssignItemsToCategory, AssignedItemsToCategory = this.AssignedItemsToCategory, AssignItemsTo = this.AssignItemsTo, AssignedItemsTo = this.AssignedItemsTo, InsertNewCategory = this.InsertNewCategory, ViewTrn = this.ViewTrn, AssignedItems = this.AssignedItems, Items = this.Items };
		}

		ICategorySettingsElement ICategorySettingsElement.Clone()
		{
return this.Clone();
		}

#endregion

#region Internals

/// <summary>
/// A leaf element, so any remaining path segment is an error.
/// </summary>
internal object GetElement(System.Collections.Generic.List<string> path)
{

	if (path.Count == 0)
	{
		return this;
	}



	string childPath = path[0];
	throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childPath, this.GetType()));
}

#endregion

#region Helper methods

	public override string ToString()
	{
		return "Labels";
	}
#endregion

}

}
