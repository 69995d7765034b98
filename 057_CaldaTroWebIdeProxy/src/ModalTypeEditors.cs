/*
 * Declares the editors that describe, through string properties, which modal dialog component to
 * use for a property. Each class only fills the key/value Properties dictionary inherited from
 * ModalWebTypeEditor. The base constructor first stores the runtime class name under the "object"
 * key. A subclass constructor may then overwrite that key with a selector component and add a
 * "TypesAllowed" value of object type GUIDs. SetProperty assigns through the indexer, so the last
 * call for a key wins, and the order of calls inside each constructor decides the final values.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.DialogTypeEditors;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using CaldaTro.WebIdeProxy.TypeEditors;
using System;

namespace CaldaTro.WebIdeProxy
{
    #region PropertiesEditors

    public class ImageWebTypeEditor : ModalWebTypeEditor
    {
        public ImageWebTypeEditor() : base()
        {
            // Overwrites the class name that the base constructor stored under the "object" key
            // with the image selector component.
            SetProperty(WEB_COMPONENT_NAME, "imageselectorcomponent");
        }
    }

    public class KBObjectReferenceWebTypeEditor : ModalWebTypeEditor
    {
        /// <summary>
        /// Both this value and the values compared in SetCustomEditor come from Guid.ToString()
        /// with its default format, so the string comparison matches equal GUIDs.
        /// </summary>
        private static string IMAGE_TYPE = typeof(CaldaTro.Common.Objects.Image).GUID.ToString();

        public KBObjectReferenceWebTypeEditor()
            : base()
        {
            // With no settings, TYPES_ALLOWED is not set at all, so the object selector gets no
            // type restriction from this editor.
            SetProperty(WEB_COMPONENT_NAME, OBJECT_SELECTOR_COMPONENT);
        }

        public KBObjectReferenceWebTypeEditor(KBObjectReferenceSettingsAttribute set)
            : base()
        {
            // A null attribute gives the same result as the parameterless constructor.
            if (set == null)
            {
                SetProperty(WEB_COMPONENT_NAME, OBJECT_SELECTOR_COMPONENT);
            }
            else
            {
                // TYPES_ALLOWED keeps one value, so several types go in it as a comma-separated list.
                foreach (Guid type in set.Types)
                {
                    // For types A then B the stored value goes from "A" to "A,B"; the ContainsKey
                    // check keeps the first type from getting a leading comma.
                    SetProperty(TYPES_ALLOWED, Properties.ContainsKey(TYPES_ALLOWED) ? Properties[TYPES_ALLOWED] + "," + type.ToString() : type.ToString());
                }

                // An empty type list leaves TYPES_ALLOWED unset and falls through to the generic
                // object selector.
                if (!SetCustomEditor(set.Types))
                {
                    SetProperty(WEB_COMPONENT_NAME, OBJECT_SELECTOR_COMPONENT);
                }
            }
        }


        /// <summary>
        /// Returns true only when exactly one type is given and it is the image type. With two
        /// types, even if one of them is the image type, it returns false and the caller keeps the
        /// object selector.
        /// </summary>
        private bool SetCustomEditor(IBaseCollection<Guid> types)
        {
            if (types != null && types.Count == 1)
            {
                String type = types[0].ToString();
                if (type == IMAGE_TYPE)
                {
                    
                    SetProperty(WEB_COMPONENT_NAME, "imageselectorcomponent");
                    return true;
                }
            }
            return false;
        }
        
    }

    #endregion

    #region UI TypeEditors

    /// <summary>
    /// Editors with an empty constructor keep the base value, so this one reports
    /// "OrderWebTypeEditor" under the "object" key.
    /// </summary>
    public class OrderWebTypeEditor : ModalWebTypeEditor
    {
        public OrderWebTypeEditor() : base() { }
    }

    public class ConditionWebTypeEditor : ModalWebTypeEditor
    {
        public ConditionWebTypeEditor() : base() { }
    }

    public class TextExpressionWebTypeEditor : ModalWebTypeEditor
    {
        public TextExpressionWebTypeEditor() : base() { }
    }

    public class DirectoryWebTypeEditor : ModalWebTypeEditor
    {
        public DirectoryWebTypeEditor() : base() { }
    }

    public class BasedOnTypeWebTypeEditor : ModalWebTypeEditor
    {
        public BasedOnTypeWebTypeEditor()
            : base()
        {
            // Selection is limited to one object type by its type GUID. The following line
            // overwrites the class-name default with the generic object selector; the next three
            // editors repeat this pattern for other types.
            SetProperty(TYPES_ALLOWED, typeof(CaldaTro.Common.Objects.Domain).GUID.ToString());
            SetProperty(WEB_COMPONENT_NAME, OBJECT_SELECTOR_COMPONENT);
        }
    }

    public class ExeFileWebTypeEditor : ModalWebTypeEditor
    {
        public ExeFileWebTypeEditor() : base() { }
    }

    public class EnumValuesWebTypeEditor : ModalWebTypeEditor
    {
        public EnumValuesWebTypeEditor() : base() { }
    }

    public class ClassPathWebTypeEditor : ModalWebTypeEditor
    {
        public ClassPathWebTypeEditor() : base() { }
    }	

    public class DescriptionValueWebTypeEditor : ModalWebTypeEditor
    {
        public DescriptionValueWebTypeEditor() : base() { }
    }

    public class WebComponentReferenceWebTypeEditor : ModalWebTypeEditor
    {
        public WebComponentReferenceWebTypeEditor()
            : base()
        {
            SetProperty(TYPES_ALLOWED, typeof(CaldaTro.Common.Objects.WebPanel).GUID.ToString());
            SetProperty(WEB_COMPONENT_NAME, OBJECT_SELECTOR_COMPONENT);
        }
    }

    public class DPOutputReferenceWebTypeEditor : ModalWebTypeEditor
    {
        public DPOutputReferenceWebTypeEditor()
            : base()
        {
            SetProperty(TYPES_ALLOWED, typeof(CaldaTro.Common.Objects.SDT).GUID.ToString());
            SetProperty(WEB_COMPONENT_NAME, OBJECT_SELECTOR_COMPONENT);
        }
    }

    public class AttributeVariableReferenceWebTypeEditor : ModalWebTypeEditor
    {
        public AttributeVariableReferenceWebTypeEditor() : base() { }
    }

    public class ColumnsReferenceWebTypeEditor : ModalWebTypeEditor
    {
        public ColumnsReferenceWebTypeEditor() : base() { }
    }

    public class MenubarReferenceWebTypeEditor : ModalWebTypeEditor
    {
        public MenubarReferenceWebTypeEditor()
            : base()
        {
            SetProperty(TYPES_ALLOWED, typeof(CaldaTro.Common.Objects.Menubar).GUID.ToString());
            SetProperty(WEB_COMPONENT_NAME, OBJECT_SELECTOR_COMPONENT);
        }
    }

    public class FormClassSelectorWebTypeEditor : ModalWebTypeEditor
    {
        public FormClassSelectorWebTypeEditor() : base() { }
    }

    public class FormClassListWebTypeEditor : ModalWebTypeEditor
    {
        public FormClassListWebTypeEditor() : base() { }
    }

    public class ObjectParametersWebTypeEditor : ModalWebTypeEditor 
    {
        public ObjectParametersWebTypeEditor() : base() { }
    }

    #endregion
}
