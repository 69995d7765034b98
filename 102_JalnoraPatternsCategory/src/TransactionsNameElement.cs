/*
 * Holds two strings of a category instance, Category and CategoryItem, each with a flag recording
 * whether it still has its empty default. It loads from and saves to a pattern element whose Type
 * must be "TransactionsName", writing a value only when its flag is cleared and it is non-null. In
 * GetElement path lookups it is a leaf below CategoryInstance's "transactionsName" segment.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.Category
{
	public class TransactionsNameElement : ICategoryInstanceElement
	{

		protected string m_ElementName;
		
		private string m_Category;
		/// <summary>
		/// Cleared by the Category setter or read from IsPropertyDefault on load; SaveTo uses it to
		/// skip untouched values.
		/// </summary>
		private bool m_IsCategoryDefault;
		private string m_CategoryItem;
		private bool m_IsCategoryItemDefault;
		private CategoryInstance m_Parent;
		private string m_InternalPath;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TransactionsNameElement"/> class.
		/// </summary>
		public TransactionsNameElement()
		{
			Initialize();
		}

		#endregion

		#region Initialization
		/// <summary>
		/// Resets values and flags but leaves Parent and InternalPath untouched.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			
			m_Category = "";
			m_IsCategoryDefault = true;
			m_CategoryItem = "";
			m_IsCategoryItemDefault = true;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The root instance.
		/// </summary>
		public CategoryInstance Instance 
		{ 
			// Throws NullReferenceException until CategoryInstance has set Parent.
			get { return ((ICategoryInstanceElement)Parent).Instance; }
		}

		public CategoryInstance Parent 
		{
			get { return m_Parent; } 
			internal set { m_Parent = value; }
		}
		
		// ICategoryInstanceElement implementation
		ICategoryInstanceElement ICategoryInstanceElement.Parent { get { return Parent; } }
		internal string ElementName{ get { return m_ElementName; } }
		
		public string Category
		{
			get{ return m_Category; }
			set 
			{
				m_Category = value;
				m_IsCategoryDefault = false;
			}
		}
		
		public string CategoryItem
		{
			get{ return m_CategoryItem; }
			set 
			{
				m_CategoryItem = value;
				m_IsCategoryItemDefault = false;
			}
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
			InternalPath = element.InternalPath;
			
			if (element == null) throw new ArgumentNullException("element");
			// Rejects elements of another type with a PatternInstanceException naming this class.
			if (element.Type != "TransactionsName")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be loaded from elements of type '{1}'",
					GetType().FullName, "TransactionsName"));
			
			// The reset comes before reading, and ElementName is taken from the element's Name,
			// such as "transactionsName".
			Initialize();
			m_ElementName = element.Name;
			
			
			m_Category = element.Attributes.GetPropertyValue<string>( "category");
			// The keys match those in SaveTo, so values and their default state survive a save and
			// reload.
			m_IsCategoryDefault = element.Attributes.IsPropertyDefault( "category");
			m_CategoryItem = element.Attributes.GetPropertyValue<string>( "categoryItem");
			m_IsCategoryItemDefault = element.Attributes.IsPropertyDefault( "categoryItem");
		}
		
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "TransactionsName")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be saved to elements of type '{1}'",
					GetType().FullName, "TransactionsName"));
				
			element.Initialize();
			
			// The serializing flag is on only while the two values are written, then reset.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "category", m_Category, m_IsCategoryDefault);
			SaveAttribute(element, "categoryItem", m_CategoryItem, m_IsCategoryItemDefault);
			
			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Example: CategoryItem set to null is skipped even though its flag is cleared.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone

		public TransactionsNameElement Clone()
		{
			// Both values go through the setters, so the clone treats them as explicitly set and
			// SaveTo on it writes each one that is non-null.
			return new TransactionsNameElement
						{
                            Category = this.Category,
                            CategoryItem = CategoryItem
						};
		}
		ICategoryInstanceElement ICategoryInstanceElement.Clone()
		{
			return Clone();
		}
		#endregion

		#region Element access

		/// <summary>
		/// Any leftover segment throws, naming the first one.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childName = path[0];

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}
		#endregion
		
		#region ToString
		public override string ToString()
		{
			return "Transactions Names";
		}
		#endregion
	}
}
