/*
 * Represents one level: an id, a name tracked against its default, and three optional children
 * (description attribute, selection and view). LoadFrom resets everything through Initialize
 * before reading, so children from an earlier load never survive. The child setters make this
 * level their Parent. SaveTo writes only the children that are set, and Clone deep-copies them
 * through the same setters.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A transaction level of the instance (element "level"): its id (transaction guid and level
	/// id), its name, its description attribute and the selection and view made for it.
	/// </summary>
	public class LevelElement : WorkWithElement
	{
		private string m_Id;
		private string m_Name;
		/// <summary>
		/// True while the name has not been set explicitly. SaveAttribute receives it so a default
		/// name is saved as default, and Clone copies the name only when it is false.
		/// </summary>
		private bool m_IsNameDefault;
		private DescriptionAttributeElement m_DescriptionAttribute;
		private SelectionElement m_Selection;
		private ViewElement m_View;

		public LevelElement()
		{
			Initialize();
		}

		public LevelElement(string id)
		{
			Initialize();
			m_Id = id;
		}

		/// <summary>
		/// Called by both constructors and by LoadFrom; it returns the level to having no id, an
		/// empty default name and no children.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Id = null;
			m_Name = "";
			m_IsNameDefault = true;
			m_DescriptionAttribute = null;
			m_Selection = null;
			m_View = null;
		}

		protected override string ElementType { get { return "Level"; } }

		public string Id
		{
			get { return m_Id; }
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; m_IsNameDefault = false; }
		}

		public DescriptionAttributeElement DescriptionAttribute
		{
			get { return m_DescriptionAttribute; }
			set { m_DescriptionAttribute = value; if (value != null) value.Parent = this; }
		}

		public SelectionElement Selection
		{
			get { return m_Selection; }
			set { m_Selection = value; if (value != null) value.Parent = this; }
		}

		public ViewElement View
		{
			get { return m_View; }
			set { m_View = value; if (value != null) value.Parent = this; }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			Initialize();
			BeginLoad(element);
			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_Name = element.Attributes.GetPropertyValue<string>("name");
			// The default flag is read from the element too, so a level loaded with an unset name
			// keeps treating it as default on save and clone.
			m_IsNameDefault = element.Attributes.IsPropertyDefault("name");
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "descriptionAttribute":
						// Assigning through the property rather than the field sets the new
						// child's Parent before it loads; the same holds for the selection and the
						// view.
						DescriptionAttribute = new DescriptionAttributeElement();
						m_DescriptionAttribute.LoadFrom(childElement);
						break;
					case "selection":
						Selection = new SelectionElement();
						m_Selection.LoadFrom(childElement);
						break;
					case "view":
						View = new ViewElement();
						m_View.LoadFrom(childElement);
						break;
				}
			}
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			// The id is always passed as non-default, unlike the name.
			SaveAttribute(element, "id", m_Id, false);
			SaveAttribute(element, "name", m_Name, m_IsNameDefault);
			if (m_DescriptionAttribute != null)
			{
				m_DescriptionAttribute.SaveTo(element.Children.AddNewElement("descriptionAttribute"));
			}
			if (m_Selection != null)
			{
				m_Selection.SaveTo(element.Children.AddNewElement("selection"));
			}
			if (m_View != null)
			{
				m_View.SaveTo(element.Children.AddNewElement("view"));
			}
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			LevelElement result = new LevelElement(m_Id);
			// The Name setter would clear the default flag, so a default name is not copied and
			// the clone keeps the constructor's empty default.
			if (!m_IsNameDefault) result.Name = m_Name;
			if (m_DescriptionAttribute != null) result.DescriptionAttribute = (DescriptionAttributeElement)m_DescriptionAttribute.Clone();
			if (m_Selection != null) result.Selection = (SelectionElement)m_Selection.Clone();
			if (m_View != null) result.View = (ViewElement)m_View.Clone();
			return result;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
