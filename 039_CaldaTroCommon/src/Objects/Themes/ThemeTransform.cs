/*
 * Represents one transformation entry in a theme styles part. Its name and other values are stored
 * as properties, and it can be linked to a theme transformation object in the knowledge base.
 * Assigning Entity copies the entity's name into the entry. The Entity getter drops the link once
 * the entity is in delete mode. EntityGuid returns the entity's GUID, or a GUID derived from the
 * name when there is no entity. Reset and default checks skip the name. WriteJsonSource writes the
 * name followed by the remaining properties.
 */
using System;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects.Themes.Serialization;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Objects.Themes
{
    public class ThemeTransformEventArgs : EventArgs
    {
        public ThemeTransform Transform { get; set; }
        public ThemeStylesPart Part { get; set; }
    }

    [ObjectPropertyDefinition("GXThemeTransform", DefinitionLoader="CaldaTro.Resolvers.GXThemeTransformDefinitionLoader, CaldaTro.Resolvers")]
    [KmwElement(SerializeProperties=true)]
    public class ThemeTransform : PropertiesObject, IDescriptive
    {
        /// <summary>
        /// The property key for the name; the reset, default check and entity sync all single it
        /// out.
        /// </summary>
        private const string GXPPPROPNAME_NAME = "gxtransform_name";

        /// <summary>
        /// The linked knowledge base transformation, or null when the entry is not linked to one.
        /// </summary>
        private ThemeTransformation m_entity;

        public ThemeTransform(ThemeStylesPart part)
        {
            PropertyContextHelper.SetKBObjectProperty(this, part.KBObject);
        }

        [KmwElement(Type=KmwElementType.Inner)]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>(GXPPPROPNAME_NAME);
            }
            set
            {
                // A null or empty value is ignored and the old name is kept; any other value is
                // trimmed, so "  Bold " is stored as "Bold".
                if (!string.IsNullOrEmpty(value))
                    SetPropertyValue(GXPPPROPNAME_NAME, value.Trim());
            }
        }

        [KmwElement(Name = "Guid", Type = KmwElementType.Inner)]		
		public Guid EntityGuid
		{
			get 
			{
                // The entity is read through the Entity getter, so an entity in delete mode counts
                // as absent and the name-based GUID is used.
                ThemeTransformation entity = Entity;
                if (entity != null)
                {
                    return entity.Guid;
                }
                else
                {
                    //GUID calculated by theme name. Used for roundtripping not-downloaded theme transformations.
                    return GuidHelper.Create(ObjClass.ThemeTransformation, this.Name, false);
                }
			}
		}

        public ThemeTransformation Entity
        {
            get
            {
                // Once the linked entity is in delete mode, the field is cleared, and later reads
                // return null.
                if (m_entity != null && m_entity.Mode == Jalnora.Common.Mode.Delete)
                {
                    // to get rid of the transformation when the user deleted it
                    m_entity = null;
                }
                return m_entity;
            }
            set
            {
                // The name is copied from the new entity; assigning null clears the link and
                // leaves the current name as it is.
                m_entity = value;
                UpdatePropertiesFromEntity();
            }
        }

        /// <summary>
        /// Resets all the properties except for the name. If the name is changed we don't want to reset
        /// all the properties.
        /// </summary>
        public void ResetProperties()
        {
            // Properties that already hold their default are skipped, and the name is never reset,
            // so a renamed entry keeps its new name.
            foreach (Jalnora.Common.Properties.PropDefinition propDefinition in this.PropDefinitionCollection)
            {
                if (propDefinition.Name != GXPPPROPNAME_NAME && !propDefinition.IsDefaultValue(this))
                {
                    propDefinition.ResetValue(this);
                }
            }
        }

        /// <summary>
        /// Returns true when nothing other than the name differs from its default, including when
        /// there are no other definitions.
        /// </summary>
        internal bool HasAllPropertiesDefault()
        {
            foreach (Jalnora.Common.Properties.PropDefinition pd in this.PropDefinitionCollection)
            {
                if (pd.Name != GXPPPROPNAME_NAME && !pd.IsDefaultValue(this))
                {
                    return false;
                }
            }
            return true;
        }

        internal void UpdatePropertiesFromEntity()
        {
            if (Entity != null)
            {
                // Written directly rather than through the Name setter, so the entity's name is
                // stored without trimming or the check for empty.
                SilentSetPropertyValue(GXPPPROPNAME_NAME, Entity.Name);
            }
        }

        #region IDescriptive Members

        public string Type
        {
            get { return "Transformation"; }
        }

        public string Description
        {
            get { return Name; }
        }
        #endregion

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void WriteJsonSource(Jayrock.Json.JsonTextWriter writer)
        {
            // Produces an object that starts with a "Name" member and continues with whatever the
            // shared helper writes for the other properties.
            writer.WriteStartObject();

            writer.WriteMember("Name");
            writer.WriteString(this.Name);

            StylesContainerHelper.WriteJsonProperties(this, writer);

            writer.WriteEndObject();
        }
    }

    /// <summary>
    /// A plain typed collection of transformation entries that adds nothing to the base collection.
    /// </summary>
    public class ThemeTransformCollection : BaseCollection<ThemeTransform>
    {
        public ThemeTransformCollection()
            : base()
        {
        }
    }
}
