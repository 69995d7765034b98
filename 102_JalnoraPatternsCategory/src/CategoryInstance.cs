/*
 * Represents the root of a category pattern instance in memory: a show-leaf-items setting, an
 * attributes-name child, a transactions-name child and an ordered list of view item attributes,
 * each child pointing back here through Parent. Loading from a PatternInstance copies its id, name
 * and module, then walks its "Instance"-typed root element and dispatches each child by name to
 * the matching element class. SaveTo mirrors this, writing into same-named sub-elements and adding
 * one "itemAttribute" element per view attribute in list order. GetElement maps an internal path
 * such as "/instance/viewItemAttributes/itemAttribute[2]" back to the in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Rules.Parser;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework.References.Translation;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.Category
{
	public class CategoryInstance : ICategoryInstanceElement
	{	
		/// <summary>
		/// Fixed at construction; child AttributeElements resolve their attribute references
		/// against this model.
		/// </summary>
		private readonly KBModel m_Model;
		/// <summary>
		/// Starts as the model's root module and is replaced by the pattern instance's module on
		/// load.
		/// </summary>
		private Module m_Module;
		private int m_Id;
		private string m_Name;
		protected string m_ElementName;
		
		private bool m_ShowLeafItemsInTreeView;
		private bool m_IsShowLeafItemsInTreeViewDefault;
		private AttributesNameElement m_AttributesName;
		private TransactionsNameElement m_TransactionsName;
		private ItemAttributesElement m_ViewItemAttributes;
		private Transaction m_ParentObject;
		private string m_InternalPath;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryInstance"/> class.
		/// </summary>
		/// <param name="model">The model.</param>
		public CategoryInstance(KBModel model)
		{
			m_Model = model;
			m_Module = model.RootModule;
			Initialize();
		}

		public CategoryInstance(PatternInstance instance): this(instance.Model)
		{
			// Runs after the chained constructor, so default children already exist before loading
			// replaces them.
			LoadFrom(instance);
		}
		#endregion

		
		#region Initialization
		
		/// <summary>
		/// Creates new children rather than clearing the old ones, so any previously held view
		/// attributes are dropped. The view list gets its Parent before any Add, which its
		/// ItemAdded handler requires.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			
			m_ShowLeafItemsInTreeView = true;
			m_IsShowLeafItemsInTreeViewDefault = true;
			m_AttributesName = new AttributesNameElement();
			m_AttributesName.Parent = this;
			m_TransactionsName = new TransactionsNameElement();
			m_TransactionsName.Parent = this;
			m_ViewItemAttributes = new ItemAttributesElement();
			m_ViewItemAttributes.Parent = this;
			m_ViewItemAttributes.ElementName = "viewItemAttributes";
		}
		#endregion

		#region Properties
		public KBModel Model { get { return m_Model; } }
		public Module Module { get { return m_Module; } }

		/// <summary>
		/// The Id of the pattern instance
		/// </summary>
		public int Id { get { return m_Id; } }

		/// <summary>
		/// The name of the pattern instance.
		/// </summary>
		public string Name
		{ 
			get { return m_Name; }
			internal set { m_Name = value; }
		}

		/// <summary>
		/// The parent object of the pattern instance.
		/// </summary>
		public Transaction ParentObject 
		{ 
			get { return m_ParentObject; } 
			private set { m_ParentObject = value; }
		}

		// ICategoryInstanceElement implementation
		CategoryInstance ICategoryInstanceElement.Instance { get { return this; } }
		ICategoryInstanceElement ICategoryInstanceElement.Parent { get { return null; } }
		internal string ElementName{ get { return m_ElementName; } }
		
		
		public bool ShowLeafItemsInTreeView 
		{ 
			get { return m_ShowLeafItemsInTreeView; }
			set { 
				m_ShowLeafItemsInTreeView = value;
				m_IsShowLeafItemsInTreeViewDefault = false;
			} 
		} 
		
		
		public AttributesNameElement AttributesName
		{
			get{ return m_AttributesName; }
			set
			{
				// A replacement is re-parented to this instance, so its Instance resolves here.
				if (value == null) throw new ArgumentNullException("value");
				m_AttributesName = value;
				m_AttributesName.Parent = this;
			}
		}
		
		public TransactionsNameElement TransactionsName
		{
			get{ return m_TransactionsName; }
			set
			{
				if (value == null) throw new ArgumentNullException("value");
				m_TransactionsName = value;
				m_TransactionsName.Parent = this;
			}
		}
		
		public ItemAttributesElement ViewItemAttributes
		{
			get{ return m_ViewItemAttributes; }
		}

		public AttributeElement AddAttribute()
		{
			AttributeElement attribute = new AttributeElement();
			// Add raises the collection's ItemAdded event, whose handler sets the new element's
			// Parent.
			m_ViewItemAttributes.Add(attribute);
			return attribute;
		}

		public AttributeElement AddAttribute(Attribute attribute)
		{
			AttributeElement attributeElement = new AttributeElement(attribute);
			m_ViewItemAttributes.Add(attributeElement);
			return attributeElement;
		}

		/// <summary>
		/// Looks for the attribute in the view attributes collection.
		/// </summary>
		/// <param name="attribute"></param>
		/// <returns></returns>
		public AttributeElement FindAttribute(Attribute attribute)
		{
			// Linear search using ==; each element's Attribute getter may resolve its reference
			// against Model while comparing.
			return ViewItemAttributes.Find(
				delegate(AttributeElement attributeElement)
				{
					return attributeElement.Attribute == attribute;
				}
			);
		}

		#endregion

		#region Serialization
		
		private void LoadFrom(PatternInstance instance)
		{
			// Id, Name and Module are set after this reset, and LoadFrom(element) resets again;
			// that leaves them in place because Initialize does not touch them.
			Initialize();
			m_Id = instance.Id;
			m_Name = instance.Name;
			m_Module = instance.Module;
			LoadFrom(instance.PatternPart.RootElement);
			// The cast throws InvalidCastException when the instance's KBObject is not a
			// Transaction.
			ParentObject = (Transaction)instance.KBObject;
		}
		
		public void SaveTo(PatternInstance instance)
		{
			SaveTo(instance.PatternPart.RootElement);
		}

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}
		
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Instance")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be loaded from elements of type '{1}'",
					GetType().FullName, "Instance"));
			
			Initialize();
			m_ElementName = element.Name;
			
			// Stored with its default flag, so SaveTo writes it back only if the element held a
			// non-default value or the setter ran.
			m_ShowLeafItemsInTreeView = element.Attributes.GetPropertyValue<bool>( "showLeafItemsInTreeView");
			m_IsShowLeafItemsInTreeViewDefault = element.Attributes.IsPropertyDefault( "showLeafItemsInTreeView");
			foreach(PatternInstanceElement child in element.Children)
			{
				// Child names not listed here are ignored; view attributes are loaded in element
				// order, which fixes their indexes for GetElement.
				switch(child.Name)
				{
					case "attributesName":
						AttributesNameElement attributesName = new AttributesNameElement();
						attributesName.LoadFrom(child);
						AttributesName = attributesName;
						break;
					case "transactionsName":
						TransactionsNameElement transactionsName = new TransactionsNameElement();
						transactionsName.LoadFrom(child);
						TransactionsName = transactionsName;
						break;
					case "viewItemAttributes":
						foreach(PatternInstanceElement childElement in child.Children)
						{
							AttributeElement itemAttribute = new AttributeElement();
							itemAttribute.LoadFrom(childElement);
							ViewItemAttributes.Add(itemAttribute);
						}
						break;
				}
			}
		}
		
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Instance")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be saved to elements of type '{1}'",
					GetType().FullName, "Instance"));
				
			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "showLeafItemsInTreeView", m_ShowLeafItemsInTreeView, m_IsShowLeafItemsInTreeViewDefault);
			if(m_AttributesName != null)
			{
				// Indexes the sub-element by name; the child checks the element's type before
				// writing into it.
				PatternInstanceElement element_attributesName = element.Children["attributesName"];
				m_AttributesName.SaveTo(element_attributesName);
			}
			
			if(m_TransactionsName != null)
			{
				PatternInstanceElement element_transactionsName = element.Children["transactionsName"];
				m_TransactionsName.SaveTo(element_transactionsName);
			}
			
			
			if(m_ViewItemAttributes != null)
			{
				foreach(AttributeElement attribute in ViewItemAttributes)
				{
					// One new "itemAttribute" element per entry, appended in list order, so the
					// nth one corresponds to ViewItemAttributes[n-1] and to the path segment
					// itemAttribute[n].
					PatternInstanceElement element_itemAttribute = element.Children["viewItemAttributes"].Children.AddNewElement("itemAttribute");
					attribute.SaveTo(element_itemAttribute);
				}
			}
			
			
			
			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone

		/// <summary>
		/// Builds a fresh instance with default children; every copied value goes through a setter
		/// or Add, so the copies get the new instance as Parent. Id, Name and ParentObject are not
		/// copied, and Module stays the model's root module.
		/// </summary>
		public CategoryInstance Clone()
		{
			CategoryInstance newInstance = new CategoryInstance(Model);

			newInstance.ShowLeafItemsInTreeView = ShowLeafItemsInTreeView;
			newInstance.AttributesName = AttributesName.Clone();
			newInstance.TransactionsName = TransactionsName.Clone();
			foreach (AttributeElement attribute in ViewItemAttributes)
				newInstance.ViewItemAttributes.Add(attribute.Clone());
			return newInstance;
		}

		ICategoryInstanceElement ICategoryInstanceElement.Clone()
		{
			return Clone();
		}
		#endregion

		#region Element access

		public TElement GetElement<TElement>(PatternInstanceElement element) where TElement : class
		{
			if (element == null) throw new ArgumentNullException("element");

			// Example: an InternalPath "/instance/attributesName" splits into [instance,
			// attributesName]; the leading "instance" is removed and the rest is resolved by
			// GetElement(path).
			string elementPath = element.InternalPath;
			List<string> path = new List<string>(elementPath.Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries));

			if (path.Count < 1 || path[0] != "instance") throw new PatternInstanceException(string.Format("Element with path {0} not found in instance", element.Path));
			path.RemoveAt(0);

			object theElement = GetElement(path);

			// A null result, such as from an out-of-range item index, is returned as null rather
			// than rejected.
			if (theElement != null && !(theElement is TElement))
				throw new PatternInstanceException(string.Format("Element with path {0} is not of type {1}", elementPath, typeof(TElement).FullName));

			return (TElement)theElement;
		}

		/// <summary>
		/// RegEx to check a the expression of the form "objectType[N]"
		/// </summary>
		private static Regex ms_Regex = new Regex(@"(?<name>\w*)(\[(?<index>[0-9]+)\])?");
		
		/// <summary>
		/// Example: "itemAttribute[3]" gives name "itemAttribute" and index 2, since path indexes
		/// are one-based. "attributesName" gives index 0, "x[0]" gives -1, and a number too large
		/// for int leaves 0 because TryParse fails. If the name group is empty, the whole text is
		/// kept as the name.
		/// </summary>
		internal static void ParseChildPath(string childPath, out string childName, out int childIndex)
		{
			Match m = ms_Regex.Match(childPath);
			childName = childPath;
			if (m.Groups["name"].Length > 0)
				childName = m.Groups["name"].Value;

			childIndex = 0;
			if (m.Groups["index"].Length > 0 && Int32.TryParse(m.Groups["index"].Value, out childIndex))
			{
				childIndex = childIndex - 1;
			}
		}

		/// <summary>
		/// Consumes segments by removing them from the caller's list, so that list is changed after
		/// the call.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childName;
			int childIndex;

			ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);
			
			switch(childName)
			{
				case "attributesName":
					if(AttributesName == null) return null;
					else return AttributesName.GetElement(path);

				case "transactionsName":
					if(TransactionsName == null) return null;
					else return TransactionsName.GetElement(path);

				case "viewItemAttributes":
					// A bare "viewItemAttributes" segment returns the collection itself.
					if(path.Count == 0) return ViewItemAttributes;

					string itemName;
					int itemIndex;
					ParseChildPath(path[0], out itemName, out itemIndex);
					if (itemName != "itemAttribute")
						throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName + "/" + itemName, GetType()));
					path.RemoveAt(0);
					// An index of -1 or past the end returns null instead of throwing; for
					// example, itemAttribute[5] with three items yields null.
					if (ViewItemAttributes != null && itemIndex >= 0 && itemIndex < ViewItemAttributes.Count)
						return ViewItemAttributes[itemIndex].GetElement(path);
					return null;

				default:
					throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
			}
		}
		#endregion

		
		#region ToString
		public override string ToString()
		{
			return "Category Pattern Instance";
		}
		#endregion
		
		public CategorySettings Settings
		{
			// Looked up from the model on every read; nothing is cached here.
			get { return CategorySettings.Get(Model); }
		}
	}
}
