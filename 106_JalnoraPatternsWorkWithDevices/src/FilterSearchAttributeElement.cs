/*
 * Provides the object model for one attribute inside a filter search definition, together with its
 * load and save code. LoadFrom and SaveTo copy the attribute reference and description between
 * this object and a PatternInstanceElement of type "FilterSearchAttribute". Each value has a
 * paired default flag, so only values that were loaded as non-default or later set are written
 * back. The owning FilterSearchElement attaches itself as Parent when the element is added to its
 * collection, and Instance is found through that parent.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using System.Globalization;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Leaf element of the pattern tree, with no child elements of its own.
	/// </summary>
	public class FilterSearchAttributeElement : IWorkWithDevicesInstanceElement
	{
		#region Private attributes

		/// <summary>
		/// Holds the name of the element this object was loaded from, and stays "&lt;Unknown&gt;"
		/// until LoadFrom runs.
		/// </summary>
		protected string m_ElementName;

		private AttributeReferenceOrVariable m_Attribute;
		/// <summary>
		/// Each default flag is true until the matching property is set or loaded as non-default,
		/// and SaveTo writes only values whose flag is false.
		/// </summary>
		private bool m_IsAttributeDefault;
		private string m_Description;
		private bool m_IsDescriptionDefault;


		private FilterSearchElement m_Parent;
		/// <summary>
		/// Holds the path of the last element loaded from or saved to, and Initialize leaves it
		/// unchanged.
		/// </summary>
		private string m_InternalPath;
		#endregion

		#region Constructors
		public FilterSearchAttributeElement()
		{
			Initialize();
		}


		/// <summary>
		/// The Attribute setter runs after Initialize, so the supplied attribute is marked
		/// non-default and will be saved.
		/// </summary>
		public FilterSearchAttributeElement(AttributeReferenceOrVariable attribute)
		{
			Initialize();
			Attribute = attribute;
		}

		#endregion

		#region Initialization methods
		/// <summary>
		/// Resets the name and values to their defaults but leaves Parent and InternalPath as they
		/// are.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = ""+"<Unknown>";

			m_Attribute = null;
			m_IsAttributeDefault = true;
			m_Description = ""+"";
			m_IsDescriptionDefault = true;
			
		}
		#endregion

		#region Traverse methods

		/// <summary>
		/// Walks up through Parent, so the element must already be attached to a
		/// FilterSearchElement.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get 
			{
				return Parent.Instance;
			}
		}



		public FilterSearchElement Parent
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
		#endregion

		#region Properties

		#region Attribute property

		/// <summary>
		/// Attribute
		/// </summary>
		public AttributeReferenceOrVariable Attribute
		{
			get { return m_Attribute; }
			// Any assignment, even of the current value, clears the default flag, so the value is
			// written on the next SaveTo.
			set 
			{
				m_Attribute = value;
				m_IsAttributeDefault = false;				
			}
		}
		#endregion

		#region Description property

		/// <summary>
		/// Description
		/// </summary>
		public string Description
		{
			get { return m_Description; }
			set 
			{
				m_Description = value;
				m_IsDescriptionDefault = false;				
			}
		}
		#endregion
		#endregion
		#region InternalPath property
		/// <summary>
		/// InternalPath property
		/// </summary>
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; } 
		}
		#endregion

		#region LoadFrom method

		/// <summary>
		/// Rebuilds this object from a "FilterSearchAttribute" element and throws
		/// PatternInstanceException for any other element type.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			// InternalPath is assigned before Initialize, which does not clear it, so the loaded
			// path survives the reset.
			InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "FilterSearchAttribute")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "FilterSearchAttribute"));
			}

			// Clears earlier state so that values from a previous load do not carry over.
			Initialize();

			m_ElementName = element.Name;

			m_Attribute = element.Attributes.GetPropertyValue<AttributeReferenceOrVariable>("attribute");
			// The default flags come from the source element, so a value that was never set there
			// stays unsaved.
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
		}
		#endregion

		#region Save method
		/// <summary>
		/// Writes this object into a "FilterSearchAttribute" element after resetting that element,
		/// so anything already stored in it is discarded.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "FilterSearchAttribute")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "FilterSearchAttribute"));
			}

			element.Initialize();

			// The serializing marker is set silently for the duration of the writes and removed
			// silently at the end.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			// A value is skipped if it is still default or null, so a set but null Attribute is
			// not stored.
			SaveAttribute(element, "attribute", m_Attribute, m_IsAttributeDefault);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			

			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes one attribute silently when it is non-default and non-null, and otherwise leaves
		/// it unset on the target.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone method

		/// <summary>
		/// The copy gets no Parent, and because it is filled through the setters, both values are
		/// marked non-default on it.
		/// </summary>
		public FilterSearchAttributeElement Clone()
		{
			FilterSearchAttributeElement newElement = new FilterSearchAttributeElement();

			newElement.Attribute = this.Attribute;
			newElement.Description = this.Description;

			return newElement;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}
		#endregion
		
		#region GetElement method

		/// <summary>
		/// Returns this object for an empty path; any remaining segment throws, because this
		/// element has no children.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}

			string childName = path[0];
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, this.GetType()));
		}
		#endregion

		/// <summary>
		/// Formats Attribute in the current culture, so a null attribute gives an empty string.
		/// </summary>
		public override string ToString()
		{
			return String.Format(CultureInfo.CurrentCulture, "{0}", Attribute);
		}
	}
}
