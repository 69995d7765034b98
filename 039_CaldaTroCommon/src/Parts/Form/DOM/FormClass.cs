/*
 * Wraps a stored form class entity and exposes its id, guid, name, form type and skin. Setters
 * write through to the entity and save it right away. A class whose name equals its form type's
 * name is read-only for Name and Type; FormClassManager creates classes named this way when it
 * needs a default for a form type. Instances compare by their entity and sort by form type name,
 * then by class name.
 */
using System;
using Jalnora.Common.Properties;

using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework.Search;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using System.Drawing;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Parts.Form.DOM
{
    public class FormClass : IComparable<FormClass>
	{
        readonly FormClassEntity m_Entity;

        internal FormClass(FormClassEntity entity)
        {
            m_Entity = entity;
        }

        public Guid Guid
        {
            get { return m_Entity.Guid; }
        }

        public int Id
        {
            get { return m_Entity.Id; }
        }

        public string Name
        {
            get { return m_Entity.Name; }
            set 
            {
                // Uses the current name, so a class named after its type cannot be renamed. The
                // entity is saved even when the new value equals the old one.
                if (!CanEdit())
                    throw new Exception(string.Format(Messages.FormClassCantChange, Name));

                m_Entity.Name = value;
                m_Entity.Save();
            }
        }

        public FormType Type
        {
            get { return m_Entity.FormType; }
            set 
            {
                // The check runs before the change. A class named "Text" of type Windows is
                // editable, but setting its Type to Text locks it against later Name and Type
                // changes.
                if (!CanEdit())
                    throw new Exception(string.Format(Messages.FormClassCantChange, Name));

                m_Entity.FormType = value; 
                m_Entity.Save();
            }
        }

        public string Skin
        {
            get { return m_Entity.Skin; }
            set
            {
                // Unlike Name and Type, Skin is not guarded by CanEdit, and the entity is saved
                // only when the value actually changes.
                if (m_Entity.Skin != value)
                {
                    m_Entity.Skin = value;
                    m_Entity.Save();
                }
            }
        }

        /// <summary>
        /// FormDocument.CopyDefinition uses this as the scale between text and non-text forms. For
        /// example, a text-form Left of 3 becomes 3 * 8 = 24 after conversion.
        /// </summary>
        public static Size TextGridSize = new Size(8, 17);
        public static Size WinGridSize = new Size(7, 24);

        public Image Image
        {
            get
            {
                return GetImage(Type);
            }
        }

        public static Image GetImage(FormType formType)
        {

            // Any value other than Mobile or Text, including Windows, gets the Windows image.
            switch (formType)
            {
                case FormType.Mobile: return Images.Form_Mobile_Type;
                case FormType.Text: return Images.Form_Text_Type;
                case FormType.Windows: 
                default: return Images.Form_Win_Type;
            }
        }

        /// <summary>
        /// Turns any exception from the entity delete into a false result, with the exception's
        /// message in errorMessage. On success errorMessage is null.
        /// </summary>
        public bool Delete(out string errorMessage)
        {
            try
            {
                m_Entity.Delete();
                errorMessage = null;
                return true;
            }
            catch(Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        public bool IsUsed(out string errorMessage)
        {
            return m_Entity.IsUsed(out errorMessage);
        }

        /// <summary>
        /// False only for classes whose name equals the form type's enum name, such as a Windows
        /// class named "Windows".
        /// </summary>
        public bool CanEdit()
        {
            return !Name.Equals(Type.ToString());
        }

        #region object overrides
        public override bool Equals(object obj)
        {
            FormClass other = obj as FormClass;
            if(other == null)
                return false;
            // Two wrappers are equal when their entities are equal, so separate instances loaded
            // for the same class compare equal. GetHashCode follows the same entity.
            return m_Entity.Equals(other.m_Entity);
        }

        public override int GetHashCode()
        {
            return m_Entity.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion

        #region IComparable
        public int CompareTo(FormClass other)
        {
        	// Compares the enum names as strings, so the order is alphabetical by type name:
        	// Mobile, Text, Windows. It does not follow the numeric enum values.
        	int compare = Type.ToString().CompareTo(other.Type.ToString());
        	if (compare != 0)
        		return compare;
        	// Only reached when both classes have the same type, so classes are grouped by type
        	// and sorted by name within each group.
        	return Name.CompareTo(other.Name);
        }
        #endregion
    }
}
