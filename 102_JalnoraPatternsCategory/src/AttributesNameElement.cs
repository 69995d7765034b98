/*
 * Keeps four category naming strings of a category instance (id, name, parent id and parent name),
 * each with a flag that says whether it still holds its empty-string default. Setters clear the
 * flag, and LoadFrom reads values and flags from an "AttributesName"-typed pattern element. SaveTo
 * writes back only cleared, non-null values, so the default-or-explicit state survives a save and
 * reload. CategoryInstance owns one of these, sets its Parent and routes the "attributesName" path
 * segment to GetElement here.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.Category
{
	public class AttributesNameElement : ICategoryInstanceElement
	{

		protected string m_ElementName;
		
		private string m_CategoryId;
		/// <summary>
		/// True until the CategoryId setter runs or LoadFrom reads a non-default state; SaveTo
		/// skips the value while it is true.
		/// </summary>
		private bool m_IsCategoryIdDefault;
		private string m_CategoryName;
		private bool m_IsCategoryNameDefault;
		private string m_CategoryParentId;
		private bool m_IsCategoryParentIdDefault;
		private string m_CategoryParentName;
		private bool m_IsCategoryParentNameDefault;
		private CategoryInstance m_Parent;
		private string m_InternalPath;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AttributesNameElement"/> class.
		/// </summary>
		public AttributesNameElement()
		{
			Initialize();
		}

		#endregion

		#region Initialization
		/// <summary>
		/// Restores empty strings and true default flags; Parent and InternalPath are left as they
		/// are.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			
			m_CategoryId = "";
			m_IsCategoryIdDefault = true;
			m_CategoryName = "";
			m_IsCategoryNameDefault = true;
			m_CategoryParentId = "";
			m_IsCategoryParentIdDefault = true;
			m_CategoryParentName = "";
			m_IsCategoryParentNameDefault = true;

		}
		#endregion

		#region Properties
		
		/// <summary>
		/// The root instance.
		/// </summary>
		public CategoryInstance Instance 
		{ 
			// Needs Parent set; the cast reaches CategoryInstance's explicit Instance, which
			// returns the instance itself.
			get { return ((ICategoryInstanceElement)Parent).Instance; }
		}

		public CategoryInstance Parent 
		{
			get { return m_Parent; } 
			// Assigned by CategoryInstance in its Initialize and in its AttributesName setter.
			internal set { m_Parent = value; }
		}
		
		// ICategoryInstanceElement implementation
		ICategoryInstanceElement ICategoryInstanceElement.Parent { get { return Parent; } }
		internal string ElementName{ get { return m_ElementName; } }
		
		public string CategoryId
		{
			get{ return m_CategoryId; }
			set 
			{
				m_CategoryId = value;
				m_IsCategoryIdDefault = false;
			}
		}
		
		public string CategoryName
		{
			get{ return m_CategoryName; }
			set 
			{
				m_CategoryName = value;
				m_IsCategoryNameDefault = false;
			}
		}
		
		public string CategoryParentId
		{
			get{ return m_CategoryParentId; }
			set 
			{
				m_CategoryParentId = value;
				m_IsCategoryParentIdDefault = false;
			}
		}
		
		public string CategoryParentName
		{
			get{ return m_CategoryParentName; }
			set 
			{
				m_CategoryParentName = value;
				m_IsCategoryParentNameDefault = false;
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
			if (element.Type != "AttributesName")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be loaded from elements of type '{1}'",
					GetType().FullName, "AttributesName"));
			
			Initialize();
			m_ElementName = element.Name;
			

			// The keys read here are the same ones SaveTo writes, which lets each value and its
			// default flag round-trip.
			m_CategoryId = element.Attributes.GetPropertyValue<string>( "categoryId");
			m_IsCategoryIdDefault = element.Attributes.IsPropertyDefault( "categoryId");
			m_CategoryName = element.Attributes.GetPropertyValue<string>( "categoryName");
			m_IsCategoryNameDefault = element.Attributes.IsPropertyDefault( "categoryName");
			m_CategoryParentId = element.Attributes.GetPropertyValue<string>( "categoryParentId");
			m_IsCategoryParentIdDefault = element.Attributes.IsPropertyDefault( "categoryParentId");
			m_CategoryParentName = element.Attributes.GetPropertyValue<string>( "categoryParentName");
			m_IsCategoryParentNameDefault = element.Attributes.IsPropertyDefault( "categoryParentName");
		}
		
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "AttributesName")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be saved to elements of type '{1}'",
					GetType().FullName, "AttributesName"));
				
			// The target element is reinitialized before writing, and SaveAttribute's flag check
			// means a property left at its default is not written to it.
			element.Initialize();
			
			// The serializing flag is set silently before the four values are written and reset
			// after them, bracketing the whole save.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "categoryId", m_CategoryId, m_IsCategoryIdDefault);
			SaveAttribute(element, "categoryName", m_CategoryName, m_IsCategoryNameDefault);
			SaveAttribute(element, "categoryParentId", m_CategoryParentId, m_IsCategoryParentIdDefault);
			SaveAttribute(element, "categoryParentName", m_CategoryParentName, m_IsCategoryParentNameDefault);
			
			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Example: after CategoryName = "" the flag is cleared, so the empty string is
			// written; an untouched CategoryName is not.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone

		/// <summary>
		/// Each copy goes through a setter, so all four values count as explicitly set in the clone
		/// even if they were defaults here; Parent is left for the new owner to assign.
		/// </summary>
		public AttributesNameElement Clone()
		{
			return new AttributesNameElement
						{
							CategoryId = CategoryId,
							CategoryName = CategoryName,
							CategoryParentId = CategoryParentId,
							CategoryParentName = CategoryParentName,
						};
		}
		ICategoryInstanceElement ICategoryInstanceElement.Clone()
		{
			return Clone();
		}
		#endregion

		#region Element access

		/// <summary>
		/// Leaf element: an empty path returns it, and anything further throws.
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
			// Fixed label, independent of the stored names.
			return "Attributes Names";
		}
		#endregion
	}
}
